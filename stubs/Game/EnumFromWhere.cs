// Stand-in for the game's item origins: only the value that the router names.
public enum EnumFromWhere
{
    UnKnown
}
