/*
 * Drives scene 2 through scripted input commands and checks how Control_Manager saves the control
 * scheme under the "Control" key and switches the touch fire buttons, selector and gamepad state
 * to match. The scheme numbers used throughout are 1 tilt, 2 joystick and 3 gamepad. Each test
 * starts from the empty PlayerPrefs and IsPad false that GameTest sets up. State is read back
 * after the input has run, from PlayerPrefs, Control_Manager's static fields and objects found by
 * name.
 */
using UnityEngine;
using Xunit;

public class ControlTests : GameTest
{
    [Fact]
    public void Controls_SchemeButtonsSaveAndSwitchFireButtons()
    {
        Load(2);
        Run("wait 0.1", "click UI_Manager.Setting_btn", "click Control_Manager.NewTilt_btn");
        Control_Manager cm = Control_Manager.CM;
        Assert.Equal(1, PlayerPrefs.GetInt("Control"));
        Assert.Equal(Active("Pos_Tilt").transform.position, Active("Selector_Img").transform.position);
        Assert.False(Control_Manager.IsPad);

        // Choosing the gamepad saves 3 and turns off both touch fire buttons, so firing is left to
        // the pad.
        Run("click Control_Manager.GamePad_btn");
        Assert.Equal(3, PlayerPrefs.GetInt("Control"));
        Assert.True(Control_Manager.IsPad);
        Assert.False(cm.Firebtn.interactable);
        Assert.False(cm.Guidedbtn.interactable);
        Assert.NotNull(Active("SensitivityBar"));

        // Ok_btn closes Controller_dia, and moving to the joystick gives the touch fire buttons
        // back.
        Run("click Control_Manager.NewJoystick_btn", "click Control_Manager.Ok_btn");
        Assert.Equal(2, PlayerPrefs.GetInt("Control"));
        Assert.True(cm.JoyStick.activeSelf);
        Assert.False(Control_Manager.IsPad);
        Assert.True(cm.Firebtn.interactable);
        Assert.Null(Active("Controller_dia"));
        NoException();
    }

    // From the gamepad, the slide menu's joystick or tilt button hands fire back to the touch screen.
    [Theory]
    [InlineData("JoyStick_btn", 2)]
    [InlineData("Tilt_btn", 1)]
    public void SlideMenu_LeavesTheGamepad(string button, int control)
    {
        Load(2);
        Run("wait 0.1", "click UI_Manager.Setting_btn", "click Control_Manager.GamePad_btn", "click Control_Manager." + button, "wait 0.3");

        Assert.Equal(control, PlayerPrefs.GetInt("Control"));
        Assert.False(Control_Manager.IsPad);
        Assert.True(Control_Manager.CM.Firebtn.interactable);
        Assert.True(Control_Manager.CM.Guidedbtn.interactable);
    }

    // Control_Manager.Start restores the saved scheme (selector slot 0 joystick, 1 tilt; the pad's
    // slot only with a pad connected); none saved (0) saves the joystick (2).
    [Theory]
    [InlineData(0, 2, 0, true)]
    [InlineData(1, 1, 1, true)]
    [InlineData(2, 2, 0, true)]
    [InlineData(3, 3, -1, false)]
    public void Start_RestoresSavedScheme(int saved, int control, int slot, bool touchFire)
    {
        // Saved before Load so Start finds it; the row 0, 2, 0 shows that a missing scheme becomes
        // the joystick and is written back as 2.
        PlayerPrefs.SetInt("Control", saved);
        Load(2);
        Run("wait 0.1");
        Control_Manager cm = Control_Manager.CM;

        Assert.Equal(control, PlayerPrefs.GetInt("Control"));
        // Slot -1 marks the pad row, where the selector is expected to stay at Vector3.zero
        // because no pad command connected one.
        Assert.Equal(slot < 0 ? Vector3.zero : cm.pos[slot].position, cm.Selector_Img.transform.position);
        Assert.Equal(touchFire, cm.Firebtn.interactable);
        Assert.Equal(touchFire, cm.Guidedbtn.interactable);
        Assert.Equal(touchFire, JetFire.JtFire.Selector.activeSelf);
        Assert.Equal(!touchFire, Control_Manager.IsPad);
    }

    // Opening the controller dialog checks the pad: a name is connected; an empty name or none is not.
    [Theory]
    [InlineData("pad Xbox", true)]
    [InlineData("pad \"\"", false)]
    [InlineData("pad", false)]
    public void GamePad_ConnectedOnlyWithANamedPad(string pad, bool connected)
    {
        Load(2);
        // The pad command runs before settings opens, because the dialog checks the pad when it
        // opens.
        Run("wait 0.1", pad, "click UI_Manager.Setting_btn");

        Assert.Equal(connected, Control_Manager.CM.GamePad_Button.interactable);
        Assert.Equal(connected, Active("Connected_txt") != null);
        Assert.Equal(!connected, Active("Disconnected_txt") != null);
    }

    // SliderValueChange: whole steps 1..6, which airplane turns into its sensitivity.
    [Theory]
    [InlineData(1.5f, 1, 3.5f)]
    [InlineData(2f, 2, 4f)]
    [InlineData(3.7f, 3, 5f)]
    [InlineData(4.2f, 4, 6f)]
    [InlineData(5.99f, 5, 6.5f)]
    [InlineData(6f, 6, 7f)]
    public void Slider_StepsSensitivity(float value, int step, float sensitivity)
    {
        Load(2);
        Run("wait 8", "slide " + value.ToString(System.Globalization.CultureInfo.InvariantCulture), "wait 0.04");

        // The rows show the step is the slider value cut to a whole number (3.7 gives 3, 5.99
        // gives 5), and sensitivity per step is not linear: 4 gives 6, 5 gives 6.5.
        Assert.Equal(step, Control_Manager.CM.Sensitivity_Val);
        Assert.Equal(sensitivity, Active("PlayerJet").GetComponent<airplane>().sensitivity);
    }
}
