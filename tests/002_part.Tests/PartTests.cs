/*
 * Checks menu, player, camera and trigger scripts whose effects are scene loads, velocity changes,
 * timed reloads and animator triggers. Objects are built with Add and Obj, contacts and time go
 * through Do and Engine.Run, and results are read from the engine log or from component fields.
 * The SequenceTests constructor creates the Player-tagged object before each test, and the Goomba
 * test fetches that same object with GameObject.Find.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests : Check
{
    [Fact]
    public void MainMenu_plays_and_quits()
    {
        MainMenu menu = Add<MainMenu>("MainMenu");
        menu.PlayGame();
        Assert.True(Logged("scene loaded Mitarix03"));
        menu.Quit();
        Assert.True(Logged("game quit"));
    }

    [Fact]
    public void Menu_replays_quits_and_closes_the_options_and_the_story()
    {
        Menu menu = Add<Menu>("Menu");
        // UIoptions starts active. croix hides it, Options shows it, and fermerOptions hides it
        // again, which is why two hidden lines are expected.
        menu.UIoptions = Obj("UIoptions");
        menu.histoire = Obj("histoire", false);
        menu.Rejouer();
        Assert.True(Logged("scene loaded SceneMitarix"));
        menu.QuitGame();
        Assert.True(Logged("game quit"));
        menu.croix();
        Assert.False(menu.UIoptions.activeSelf);
        menu.Options();
        menu.fermerOptions();
        Assert.Equal(2, Count("hidden UIoptions"));
        // OuvertureHistoire shows histoire and Return hides it, so Return closes the story here.
        menu.OuvertureHistoire();
        Assert.True(menu.histoire.activeSelf);
        menu.Return();
        Assert.False(menu.histoire.activeSelf);
    }

    [Fact]
    public void MenuOptions_pushes_the_slider_into_the_mixer_and_sets_the_screen()
    {
        MenuOptions options = Add<MenuOptions>("Options");
        options.audioMixer = new AudioMixer("Mixer", "volume");
        options.volumeSlider = Add<Slider>("Slider");
        // The slider is set to -5 before the first step and the mixer logs -5 after it, so at
        // start the slider value is pushed into the mixer.
        options.volumeSlider.value = -5;
        Engine.Run(0.02f);
        Assert.True(Logged("Mixer volume = -5"));
        // SetFullScreen(true) logs 1920x1080 before any size is picked, and SetResolution(3) then
        // logs 2560x1440 still fullscreen, so the mode survives a size change.
        options.SetFullScreen(true);
        Assert.True(Logged("screen 1920x1080 fullscreen"));
        options.SetResolution(3);
        Assert.True(Logged("screen 2560x1440 fullscreen"));
    }

    [Fact]
    public void MenuPause_hides_the_panel_and_leaves_for_the_main_menu()
    {
        MenuPause pause = Add<MenuPause>("MenuPause");
        pause.MenuPauseUI = Obj("MenuPauseUI");
        // Only the hidden panel is checked here; timeScale is not asserted.
        pause.Reprendre();
        Assert.False(pause.MenuPauseUI.activeSelf);
        pause.ouvrirMainMenu();
        Assert.True(Logged("scene loaded MainMenu"));
    }
}

public class PlayerTests : Check
{
    [Fact]
    public void The_ice_ejection_and_stop_methods_move_the_player()
    {
        PlayerMovement movement = Add<PlayerMovement>("Player");
        movement.rb2d = movement.gameObject.AddComponent<Rigidbody2D>();
        // Velocity starts at (0, -3), so the checks show that Ralentir keeps the vertical part at
        // -3 and ejectionJoueur replaces it with 2.
        movement.rb2d.velocity = new Vector2(0, -3);
        movement.Ralentir();
        Assert.Equal(-2.5f, movement.speed);
        Assert.Equal(new Vector2(2.5f, -3), movement.rb2d.velocity);
        // Inversion takes speed from -2.5 to -5, and the ejection velocity of (7.5, 2) is checked
        // in that state.
        movement.Inversion();
        Assert.Equal(-5, movement.speed);
        movement.ejectionJoueur();
        Assert.Equal(new Vector2(7.5f, 2), movement.rb2d.velocity);
        // StopMickey gives 0 and MoveMickey then gives 5.
        movement.StopMickey();
        Assert.Equal(0, movement.speed);
        movement.MoveMickey();
        Assert.Equal(5, movement.speed);
    }

    [Fact]
    public void Each_box_call_moves_the_camera_part_of_the_way_to_its_framing()
    {
        cameraFollow follow = Add<cameraFollow>("MainCamera");
        // With smoothSpeed 2, each call moves the camera only part of the way from (0, 0, -10)
        // toward its framing, for example to x 0.4 with the target at x 9.
        follow.smoothSpeed = 2;
        follow.target = Obj("Player").transform;
        follow.target.position = new Vector3(9, 0, 0);
        follow.transform.position = new Vector3(0, 0, -10);
        follow.CollisionBox();
        // Positions are compared to 4 decimal places, so float rounding in the partial move cannot
        // fail the check.
        Assert.Equal(0.4f, follow.transform.position.x, 4);
        Assert.Equal(0.12f, follow.transform.position.y, 4);
        // Resetting the camera keeps CollisionBoxPlante's step, to x 0.44 and y -0.2, independent
        // of the earlier CollisionBox move.
        follow.transform.position = new Vector3(0, 0, -10);
        follow.CollisionBoxPlante();
        Assert.Equal(0.44f, follow.transform.position.x, 4);
        Assert.Equal(-0.2f, follow.transform.position.y, 4);
    }
}

public class SequenceTests : Check
{
    public SequenceTests() => Obj("Player", tag: "Player");

    [Fact]
    public void The_enemy_silences_shows_defeat_sends_the_player_out_and_reloads()
    {
        Goomba goomba = Add<Goomba>("Goomba");
        // player is the tagged object from the constructor, so its y of 100 after the contact
        // shows the player was moved out.
        goomba.player = GameObject.Find("Player");
        goomba.panelMort = Obj("panelMort", false);
        goomba.mickey_mort = Obj("mickey_mort", false);
        goomba.audioManager = Obj("Music");
        goomba.son = Obj("son");
        goomba.audioSource = Add<AudioSource>("Source");
        goomba.sound = new AudioClip("defaite", 1);
        Do("touch Player Goomba");
        // All four effects are logged right after the contact, while the scene reload waits until
        // 5 s.
        Assert.True(Logged("hidden son") && Logged("destroyed Music") && Logged("shown mickey_mort") && Logged("shown panelMort"));
        Assert.Equal(100, goomba.player.transform.position.y);
        Assert.True(Logged("Source sound defaite"));
        At(5, "scene loaded SceneMitarix");
    }

    [Fact]
    public void The_falling_man_drops_after_4_s_and_hides_2_s_later()
    {
        GameObject mec = Obj("mec");
        Add<Bocmecquitombe>("Box").mecquitombe = mec;
        Do("touch Player Box");
        // mec stays at y 0 for 3.9 s and is at -1 by 4.1 s, which brackets the drop at 4 s; it is
        // hidden at 6 s.
        Engine.Run(3.9f);
        Assert.Equal(0, mec.transform.position.y);
        Engine.Run(0.2f);
        Assert.Equal(-1, mec.transform.position.y);
        At(6, "hidden mec");
    }

    [Fact]
    public void The_flag_makes_the_player_jump_dance_win_then_quits()
    {
        DrapeauTombe drapeau = Add<DrapeauTombe>("Drapeau");
        drapeau.mickey = Add<Animator>("Mickey");
        drapeau.win = Obj("win", false);
        Do("touch Player Drapeau");
        // The jump trigger comes at 0.02 and the dance at 1.02. The win panel is shown at 4.02,
        // and the game quits at 9.02.
        At(0.02, "Mickey trigger BaseTriggerJump");
        At(1.02, "Mickey trigger BaseTriggerDance");
        At(4.02, "shown win");
        At(9.02, "game quit");
    }

    [Fact]
    public void The_relaunch_zone_hides_defeat_and_reloads_after_6_s()
    {
        activanimmickey zone = Add<activanimmickey>("JumpZone");
        zone.Mort2 = Obj("Mort2");
        Do("touch Player JumpZone");
        // Mort2 is hidden at once on contact, while the reload waits until 6 s.
        Assert.False(zone.Mort2.activeSelf);
        At(6, "scene loaded Mitarix03");
    }

    [Fact]
    public void The_boss_box_changes_scene_after_9_s()
    {
        // No fields are assigned; only the reload at 9 s is checked.
        Add<boxcollisionboss>("Box");
        Do("touch Player Box");
        At(9, "scene loaded SceneMitarix");
    }

    [Fact]
    public void The_plant_box_changes_scene_after_9_s()
    {
        Add<boxplantesanim>("Box");
        Do("touch Player Box");
        At(9, "scene loaded SceneMitarix");
    }

    [Fact]
    public void Yoshi_stops_loops_stops_then_goes_after_46_s()
    {
        boxnyanyoshi box = Add<boxnyanyoshi>("Box");
        box.anim = Add<Animator>("Anim");
        box.yoshi = Obj("yoshi");
        box.sonyoshi = Obj("sonyoshi");
        Do("touch Player Box");
        // NyanYoshistop fires on contact, YoshiBoucle at 5 s and YoshiStop at 41 s. yoshi and
        // sonyoshi are destroyed by 46 s.
        Assert.True(Logged("Anim trigger NyanYoshistop"));
        At(5, "Anim trigger YoshiBoucle");
        At(41, "Anim trigger YoshiStop");
        At(46, "destroyed yoshi");
        Assert.True(Logged("destroyed sonyoshi"));
    }

    [Fact]
    public void The_surprise_block_stops_and_the_mushroom_follows_after_1_s()
    {
        boxsurprisechampi box = Add<boxsurprisechampi>("Box");
        box.anim = Add<Animator>("Anim");
        box.champi = Add<Animator>("Champi");
        Do("touch Player Box");
        // SurpriseStop fires on contact and the mushroom's trigger follows 1 s later.
        Assert.True(Logged("Anim trigger SurpriseStop"));
        At(1, "Champi trigger Champi");
    }
}
