using Activities;

/// <summary>
/// The chat screen that other screens open on a channel, or on a private chat with one player.
/// </summary>
public class ChatScreen : BaseUI
{
    GameConfig.QMChatChannalType mChannel;

    public void EnterThisChatChannal(GameConfig.QMChatChannalType channel)
    {
        mChannel = channel;
    }

    public void EnterPrivateChannal(ChatMessage target)
    {
        mChannel = GameConfig.QMChatChannalType.QM_CCFT_PRIVATE;
        PrivateChatInput input = GetComponentInChildren<PrivateChatInput>();
        if (input != null)
        {
            input.SetChatTarget(target);
        }
    }
}
