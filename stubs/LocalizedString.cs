// Stand-in for the Lanlarel.Localize library, which is not available here:
// only the members that TCPConnect calls.
namespace Lanlarel.Localize
{
    public class LocalizedString
    {
        private readonly string text;

        public LocalizedString(string text)
        {
            this.text = text;
        }

        public static implicit operator string(LocalizedString localizedString)
        {
            return localizedString.text;
        }
    }
}
