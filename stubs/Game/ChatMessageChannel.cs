// Stand-in for the game's chat channels: only the channel that the router names.
public enum ChatMessageChannel
{
    EMSGTYPE_ALL
}
