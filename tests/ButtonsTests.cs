/*
 * Drives the two button components by calling their methods directly. Click must raise OnClick
 * with the button itself, and Switch must flip isOn and move target to OnPosition or OffPosition.
 * Setting ToggleButton.IsOn must swap image.sprite between image_on and image_off.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ButtonsTests : SceneTest {
    [Fact]
    public void SwitchButtonRaisesClickAndSwitchMovesTheKnob() {
        SwitchButton button = Make<SwitchButton>();
        button.target = Make<RectTransform>();
        button.OnPosition = new Vector2(10, 0);
        button.OffPosition = new Vector2(-10, 0);
        SwitchButton clicked = null;
        button.OnClick += sender => clicked = sender;

        button.Click();
        Assert.Same(button, clicked);
        // Click only raises the event, so isOn stays false until Switch is called.
        Assert.False(button.isOn);

        button.Switch();
        Assert.True(button.isOn);
        Assert.Equal(button.OnPosition, button.target.anchoredPosition);
        button.Switch();
        Assert.Equal(button.OffPosition, button.target.anchoredPosition);
    }

    [Fact]
    public void ToggleButtonRaisesClickAndShowsItsState() {
        ToggleButton toggle = Make<ToggleButton>();
        toggle.image = Make<Image>();
        toggle.image_on = new Sprite();
        toggle.image_off = new Sprite();
        ToggleButton clicked = null;
        // This handler is assigned with =, not +=, unlike SwitchButton.OnClick above.
        toggle.OnClick = sender => clicked = sender;

        toggle.Click();
        Assert.Same(toggle, clicked);

        toggle.IsOn = true;
        Assert.Same(toggle.image_on, toggle.image.sprite);
        toggle.IsOn = false;
        Assert.Same(toggle.image_off, toggle.image.sprite);
    }
}
