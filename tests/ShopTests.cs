using UnityEngine;
using Xunit;

public class ShopTests : Play
{
  [Fact]
  public void BuyingACreatureTakesItsCostAndOwnsIt()
  {
    PersistenceManager.Instance.Money = 600;
    Command("tap Shop/Creatures/spike");
    Assert.Equal("Spike", Text("Shop/ItemPanel/ItemName"));
    Assert.Equal("500", Text("Shop/ItemPanel/Cost/Quantity"));

    Command("tap Shop/ItemPanel/BuyButton");

    Assert.Equal(100, PersistenceManager.Instance.Money);
    Assert.True(ShopItemCreature.spike.IsUnlocked());
    Assert.Equal(1, Find("Shop/Creatures/spike/MarkContainer").transform.childCount);
    Frames(1);
    Assert.Equal("100", Text("WidgetCamera/ShopLabelMoney/Label"));
  }
}
