using System.IO;
using System.Windows.Forms;

namespace WPF
{
    /// <summary>
    /// Opens the help file beside the add-in at a topic id (see CAtRevitGuiViewRef.GetHelpTopicId).
    /// </summary>
    public static class HelpProvider
    {
        public static string HelpFile = Path.Combine(Path.GetDirectoryName(typeof(HelpProvider).Assembly.Location), "Cysarex.chm");

        public static void ShowHelpTopic(string topicId)
        {
            Help.ShowHelp(null, HelpFile, HelpNavigator.TopicId, topicId);
        }
    }
}
