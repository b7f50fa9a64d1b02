// Stand-in for the game's actor sync states: only what the router's OnCreateActor needs to name the type.
public enum SyncState
{
    NONE,
    CREATE,
    UPDATE,
    REMOVE
}
