using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour
{
    public static int coin;
    public Text coinText;
    // Start is called before the first frame update
    void Start()
    {
        LoadData();
    }

    // Update is called once per frame
    void Update()
    {
        coinText.text = coin.ToString();
        // Saving every frame persists any change to coin within one frame.
        SaveData();
    }

    void SaveData()
    {
        PlayerPrefs.SetInt("coin", coin);
        PlayerPrefs.Save();
    }

    void LoadData()
    {
        // This returns 0 when no "coin" key is stored, so a first run starts with no coins.
        coin = PlayerPrefs.GetInt("coin");
    }
}
