/*
 * Checks the example game end to end: each test builds the host scene afresh in English, then
 * issues text commands such as click, drag, wait, press, key, toggle, event and push, and inspects
 * scene objects, static game state and the Engine output log. Click and drag coordinates are
 * relative to the camera.
 */
using System;
using System.Linq;
using System.Reflection;
using FenveFen;
using UnityEngine;
using UnityEngine.UI;
using Сircus;
using Xunit;

/// <summary>Each test runs on the example host's scene, driven by its commands.</summary>
public class GameTests
{
    public GameTests()
    {
        // The language is set before the build, so the toggle test can expect English to start on.
        Languages.SetLanguage(Languages.Language.English);
        Host.Build();
    }

    static T Get<T>(string name) { return Host.objects[name].GetComponent<T>(); }
    static Vector3 Position(string name) { return Host.objects[name].transform.position; }
    static bool Active(string name) { return Host.objects[name].activeSelf; }
    static void Run(params string[] lines) { foreach (string line in lines) Host.Run(line); }

    [Fact]
    public void Menu_button_is_pressed_and_starts_its_game()
    {
        Run("click 0 0");
        Assert.Equal(C_Enums.me_typeLocation.Game1, C_Menu.m_typeLocation);
        // The button shrinks to 0.95 while pressed and is back to full size within 0.2 seconds.
        Assert.Equal(new Vector3(0.95f, 0.95f, 1), Host.objects["play"].transform.localScale);
        Run("wait 0.2");
        Assert.Equal(Vector3.one, Host.objects["play"].transform.localScale);
    }

    [Fact]
    public void Game1_round_ends_when_each_item_is_on_its_clown()
    {
        // At the start each item sits in the box, and clown0 is at height 2.
        Run("click 0 0");
        Assert.False(Active("item0"));
        Assert.True(Active("itemInBox0"));
        Assert.Equal(new Vector3(98, 2, 0), Position("clown0"));
        Run("wait 10");
        // The 10-second intro lowers the clown to its place and moves item0 out of the box.
        Assert.Equal(new Vector3(98, 1, 0), Position("clown0"));
        Assert.Equal(new Vector3(99, -3, 0), Position("item0"));
        Assert.False(Active("itemInBox0"));

        Run("wait 1");
        // The hint object is private, so reflection reads it to find where to click.
        GameObject hint = (GameObject)typeof(C_Game1).GetField("m_itemHint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(C_Game1.instance);
        // Subtracting the camera position turns the hint's world position into the camera-relative
        // coordinates that click expects.
        Vector3 point = hint.transform.position - Position("game1Camera");
        Run(FormattableString.Invariant($"click {point.x} {point.y}"));
        Assert.Equal(new Vector3(0.2f, 0.2f, 1), hint.transform.localScale);
        Assert.Equal(Vector3.zero, hint.transform.localPosition);

        // Grabbing item0 at (-1, -3) puts the camera at x 100, so a drop at (0, 1) lands at world
        // (100, 1). That misses clown0, and the item snaps back unset.
        Run("drag -1 -3 0 1");
        Assert.Equal(new Vector3(99, -3, 0), Position("item0"));
        Assert.Equal(Vector3.one, Host.objects["item0"].transform.localScale);
        Assert.False(Get<C_Item>("item0").m_isSet);

        // Dropping at (-2, 1) hits clown0 at world (98, 1) and sets item0. The second drag places
        // another item, and Game2 starts only after the third.
        Run("drag -1 -3 -2 1", "drag 0 -3 0 1");
        Assert.True(Get<C_Item>("item0").m_isSet);
        Assert.Equal(new Vector3(98, 1, 0), Position("item0"));
        Assert.Equal(C_Enums.me_typeLocation.Game1, C_Menu.m_typeLocation);
        Run("drag 1 -3 2 1");
        Assert.Contains("[audio] audioAction: clip2", Engine.Output);
        Assert.Equal(C_Enums.me_typeLocation.Game2, C_Menu.m_typeLocation);
    }

    [Fact]
    public void Game1_back_button_returns_to_the_menu_once_the_intro_is_over()
    {
        // Pressed one second in, the back button does nothing, because the intro is still running.
        Run("click 0 0", "wait 1", "click -4 4");
        Assert.Equal(C_Enums.me_typeLocation.Game1, C_Menu.m_typeLocation);
        Run("wait 10", "click -4 4");
        Assert.Equal(C_Enums.me_typeLocation.Menu, C_Menu.m_typeLocation);
    }

    [Fact]
    public void Game2_shows_the_banner_once_and_asks_for_a_rating_after_a_minute()
    {
        // The test calls the button handler directly instead of clicking on the menu.
        C_Menu.instance.f_Click(C_Enums.me_ButtonType.Game2);
        Assert.False(C_Menu.instance.m_ShowBanner);
        Assert.DoesNotContain("[audio] audioAction3: clip22", Engine.Output);
        // On the first entry, the looping clip starts after a one-second delay.
        Run("wait 1");
        Assert.Contains("[audio] audioAction3: clip22", Engine.Output);
        Assert.True(Get<AudioSource>("audioAction3").loop);
        Run("click -4 4");
        Assert.Equal(C_Enums.me_typeLocation.Menu, C_Menu.m_typeLocation);
        // Leaving right away does not bring up the rating dialogue.
        Assert.DoesNotContain("[rate me] dialogue shown", Engine.Output);

        Engine.Output.Clear();
        // On the second entry the clip starts at once. After 60 seconds in the game, going back
        // shows the rating dialogue.
        C_Menu.instance.f_Click(C_Enums.me_ButtonType.Game2);
        Assert.Contains("[audio] audioAction3: clip22", Engine.Output);
        Run("wait 60", "click -4 4");
        Assert.Contains("[rate me] dialogue shown", Engine.Output);

        C_Menu.instance.f_Click(C_Enums.me_ButtonType.Game2);
        Run("click 0 0");
        Assert.Equal(C_Enums.me_typeLocation.Game1, C_Menu.m_typeLocation);
    }

    [Fact]
    public void Circus_animation_event_shows_the_originals_again()
    {
        // The originals are hidden first, so the event has something visible to bring back.
        foreach (string name in new[] { "bearOrig", "dinoOrig", "boxOrig", "kotOrig", "zayOrig" })
            Host.objects[name].SetActive(false);
        Run("event f_Inactive");
        Assert.All(new[] { "bear", "dino", "boxCopy" }, name => Assert.False(Active(name)));
        Assert.All(new[] { "bearOrig", "dinoOrig", "boxOrig", "kotOrig", "zayOrig" }, name => Assert.True(Active(name)));
    }

    [Fact]
    public void Quit_menu_slides_in_on_escape_and_out_on_cancel_and_quits_on_ok()
    {
        Run("key Escape");
        // The raycaster turns on at once and the dimmed backing appears. The slide-in takes 0.3
        // seconds and ends at alpha 0.8.
        Assert.True(Get<GraphicRaycaster>("quitCanvas").enabled);
        Assert.True(Active("quitBack"));
        Run("wait 0.3");
        Assert.Equal(Vector3.zero, Position("quitPanel"));
        Assert.Equal(0.8f, Get<Image>("quitBack").color.a, 3);

        Run("press quit-cancel");
        // Cancel stops input at once, but the backing stays up until the panel has slid back to y
        // 1000.
        Assert.False(Get<GraphicRaycaster>("quitCanvas").enabled);
        Assert.True(Active("quitBack"));
        Run("wait 0.3");
        Assert.False(Active("quitBack"));
        Assert.Equal(new Vector3(0, 1000, 0), Position("quitPanel"));

        Run("press quit-ok");
        Assert.Contains("[quit]", Engine.Output);
    }

    [Fact]
    public void Settings_panel_opens_and_a_blocker_click_closes_it()
    {
        bool shown = false;
        // The listener is removed before the asserts, so the static event holds no handler from
        // this test.
        SettingsPanel.Callback listener = value => shown = value;
        SettingsPanel.OnSettingsShown += listener;
        SettingsPanel panel = Get<SettingsPanel>("settings");
        Run("press settings", "wait 0.3");
        SettingsPanel.OnSettingsShown -= listener;
        Assert.True(shown);
        Assert.Equal(Vector3.one, Host.objects["settingsPanel"].transform.localScale);
        Assert.True(Active("settingsPanel") && Active("blocker"));
        // The open panel is listed in ExternalLinksManager, and closing it through the blocker
        // removes it straight away. The panel itself hides after its 0.3-second animation.
        Assert.Contains(panel, ExternalLinksManager.Instance.links);

        Run("press blocker");
        Assert.True(Active("settingsPanel"));
        Assert.DoesNotContain(panel, ExternalLinksManager.Instance.links);
        Run("wait 0.3");
        Assert.False(Active("settingsPanel") || Active("blocker"));
    }

    [Fact]
    public void Language_panel_slides_out_scrolled_to_the_current_language_and_back()
    {
        Languages.SetLanguage(Languages.Language.French);
        Run("press lang");
        // With French as the current language, the list is already scrolled to the middle before
        // the slide starts.
        Assert.Equal(0.5f, Get<ScrollRect>("langScroll").verticalNormalizedPosition, 3);
        Run("wait 0.6");
        Assert.Equal(new Vector3(0, 300, 0), Position("langPanel"));
        // Opening the panel slides it up to y 300 and turns the arrow by 180 degrees. Closing it
        // undoes both.
        Assert.Equal(180, Get<RectTransform>("langArrow").localRotation.eulerAngles.z);
        Run("press lang", "wait 0.6");
        Assert.Equal(Vector3.zero, Position("langPanel"));
        Assert.Equal(0, Get<RectTransform>("langArrow").localRotation.eulerAngles.z);
    }

    [Fact]
    public void Language_toggle_sets_the_language_with_a_click_and_follows_it_silently()
    {
        Assert.True(Get<Toggle>("langEnglish").isOn);
        Run("toggle Russian");
        Assert.Equal(Languages.Language.Russian, Languages.GetLanguage());
        // Choosing a language by toggle plays a click sound.
        Assert.Contains("[audio] langRussian: click", Engine.Output);

        Host.objects["langEnglish"].SetActive(false);
        // Re-enabling the English toggle updates it to off, to match the current language, with no
        // sound.
        Host.objects["langEnglish"].SetActive(true);
        Assert.False(Get<Toggle>("langEnglish").isOn);
        Assert.DoesNotContain(Engine.Output, line => line.StartsWith("[audio] langEnglish"));
    }

    [Fact]
    public void Like_button_opens_the_store_page()
    {
        Run("press like");
        Assert.Contains("[url] market://details?id=com.example.circus", Engine.Output);
    }

    [Fact]
    public void Push_buttons_load_the_news_scene_only_with_news_and_run_the_action()
    {
        // An empty message counts as no news, so pressing news loads no scene.
        ObtavelPushService.Instance.OnMessageReceived("", "");
        Run("press news");
        Assert.DoesNotContain("[scene] Push", Engine.Output);
        // After a real push, news opens the Push scene and the action button opens the message's
        // link.
        Run("push hello http://news.test/", "press news", "press action");
        Assert.Contains("[scene] Push", Engine.Output);
        Assert.Contains("[url] http://news.test/", Engine.Output);
    }

    [Fact]
    public void Animation_event_plays_its_clip_or_reports_it_missing()
    {
        Run("event PlayAudioClip");
        Assert.Contains("[audio] animationEvent: eventClip", Engine.Output);
        // The event played its clip. A null argument sent straight to the handler makes it report
        // the source or clip as missing.
        Host.objects["animationEvent"].SendMessage("PlayAudioClip", null);
        Assert.Contains("Audio source or clip missing", Engine.Output);
    }
}
