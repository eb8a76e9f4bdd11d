/*
 * Upgrade-screen entry for one stat of the selected train. It shows the current level and the next
 * price, and a purchase spends gold, raises the level and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeItem : MonoBehaviour {
    public UpgradeType type;
    public Text level_label;
    public Text price_label;
    public GameObject buy_button;
    public Text money;

    void OnEnable() {
        // UpdateButton overwrites this label just below with the level counted from 1.
        level_label.text="LEVEL "+StaticData.Upgrades[StaticData.SelectedTrain][type].level;
        UpdateButton();
        money.text=StaticData.gold.ToString();
    }

    /// <summary>
    /// Does nothing when gold is below the price. Otherwise it raises the level in both Upgrades
    /// and the train's upgrade_level, because Save only stores the latter.
    /// </summary>
    public void BuyClick() {
        if(StaticData.gold<GetPrice) {
            return;
        }

        StaticData.gold-=GetPrice;
        StaticData.Upgrades[StaticData.SelectedTrain][type].level++;
        StaticData.trains[StaticData.SelectedTrain].upgrade_level[type]++;
        UpdateButton();
        money.text=StaticData.gold.ToString();
        StaticData.Save();
    }

    /// <summary>
    /// Price of the next step is prices indexed by the current level, so level 0 costs 30 with the
    /// default table.
    /// </summary>
    int GetPrice { get { return StaticData.Upgrades[StaticData.SelectedTrain][type].prices[StaticData.Upgrades[StaticData.SelectedTrain][type].level]; } }

    void UpdateButton() {
        // Hides the buy button once level reaches the last price index, which is 9 with ten
        // prices, so a purchase can only start below that level.
        if(StaticData.Upgrades[StaticData.SelectedTrain][type].level==StaticData.Upgrades[StaticData.SelectedTrain][type].prices.Length-1) {
            buy_button.SetActive(false);
        } else {
            buy_button.SetActive(true);
            price_label.text=GetPrice.ToString();
        }
        // Shown counting from 1, so level 0 reads "LEVEL 1".
        level_label.text="LEVEL "+(StaticData.Upgrades[StaticData.SelectedTrain][type].level+1);
    }
}
