// Stand-in for Unity's UI: the Text that CoinManager shows the balance in.
namespace UnityEngine.UI;

public class Text
{
    public string text;
}
