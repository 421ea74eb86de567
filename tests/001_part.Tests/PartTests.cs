/*
 * Drives the menu, player, camera and trigger scripts through the static Host helpers, and checks
 * them only by what they leave behind: log lines, active flags, positions, speeds and
 * Time.timeScale. Add and Obj build named objects, Do scripts contacts, and Engine.Run advances
 * simulated time. Logged, Count and At read back the engine log. The SequenceTests constructor
 * creates a Player-tagged object before each test, so every "touch Player ..." contact has an
 * object to come from.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests : Check
{
    [Fact]
    public void MainMenu_plays_quits_and_opens_the_options()
    {
        MainMenu menu = Add<MainMenu>("MainMenu");
        // UIoptions starts inactive, so Options must log it shown and fermerOptions must leave it
        // inactive again.
        menu.UIoptions = Obj("UIoptions", false);
        menu.PlayGame();
        Assert.True(Logged("scene loaded Major_ish"));
        menu.Quit();
        Assert.True(Logged("game quit"));
        menu.Options();
        Assert.True(Logged("shown UIoptions"));
        menu.fermerOptions();
        Assert.False(menu.UIoptions.activeSelf);
    }

    [Fact]
    public void Menu_replays_goes_back_to_the_main_menu_and_opens_the_story()
    {
        Menu menu = Add<Menu>("Menu");
        menu.histoire = Obj("histoire", false);
        menu.Rejouer();
        Assert.True(Logged("scene loaded Major_ish"));
        // QuitGame and Return each load MainMenu, so that line must appear twice; a plain Logged
        // check would still pass if one of them did nothing.
        menu.QuitGame();
        menu.Return();
        Assert.Equal(2, Count("scene loaded MainMenu"));
        menu.OuvertureHistoire();
        Assert.True(Logged("shown histoire"));
        menu.croix();
        Assert.False(menu.histoire.activeSelf);
    }

    [Fact]
    public void MenuOptions_reads_and_sets_the_volume_and_the_screen()
    {
        MenuOptions options = Add<MenuOptions>("Options");
        options.audioMixer = new AudioMixer("Mixer", "volume");
        // The mixer holds -10 before the first step and the slider reads -10 one step later, so
        // the slider is filled from the mixer at start.
        options.audioMixer.SetFloat("volume", -10);
        options.volumeSlider = Add<Slider>("Slider");
        Engine.Run(0.02f);
        Assert.Equal(-10, options.volumeSlider.value);
        options.SetVolume(-30);
        Assert.True(Logged("Mixer volume = -30"));
        // SetResolution(3) logs 2560x1440 windowed, and SetFullScreen(true) then logs the same
        // size fullscreen, so changing the mode keeps the chosen size.
        options.SetResolution(3);
        Assert.True(Logged("screen 2560x1440 windowed"));
        options.SetFullScreen(true);
        Assert.True(Logged("screen 2560x1440 fullscreen"));
    }

    [Fact]
    public void MenuPause_resumes_time_and_leaves_for_the_main_menu()
    {
        MenuPause pause = Add<MenuPause>("MenuPause");
        pause.MenuPauseUI = Obj("MenuPauseUI");
        // Time is frozen before each call, so the checks that timeScale is back to 1 show that
        // both Reprendre and ouvrirMainMenu restore it.
        Time.timeScale = 0;
        pause.Reprendre();
        Assert.False(pause.MenuPauseUI.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        pause.ouvrirMainMenu();
        Assert.True(Logged("scene loaded MainMenu"));
        Assert.Equal(1, Time.timeScale);
    }
}

public class PlayerTests : Check
{
    [Fact]
    public void The_ice_and_stop_methods_set_the_speed_and_ejection_pushes_up()
    {
        PlayerMovement movement = Add<PlayerMovement>("Player");
        movement.rb2d = movement.gameObject.AddComponent<Rigidbody2D>();
        // The expected speeds form a chain: Ralentir gives 0.1, Inversion -3, MoveMickey 3 and
        // StopMickey 0.
        movement.Ralentir();
        Assert.Equal(0.1f, movement.speed);
        movement.Inversion();
        Assert.Equal(-3, movement.speed);
        movement.MoveMickey();
        Assert.Equal(3, movement.speed);
        movement.StopMickey();
        Assert.Equal(0, movement.speed);
        // The checks at 1.9 s and 2.1 s bracket the restart after StopMickey: speed is still 0
        // just before 2 s and 3.5 just after.
        Engine.Run(1.9f);
        Assert.Equal(0, movement.speed);
        Engine.Run(0.2f);
        Assert.Equal(3.5f, movement.speed);
        movement.ejectionJoueur();
        Assert.Equal(100, movement.rb2d.velocity.y);
    }

    [Fact]
    public void The_camera_follows_then_locks_on_the_plant_and_the_box_wins()
    {
        cameraFollow follow = Add<cameraFollow>("MainCamera");
        follow.target = Obj("Player").transform;
        follow.target.position = new Vector3(7, 3, 0);
        // With the target at (7, 3, 0), one step puts the camera at x 7 and y 1.6 and keeps z at
        // -10.
        Engine.Run(0.02f);
        Assert.Equal(new Vector3(7, 1.6f, -10), follow.transform.position);
        // After CollisionBoxPlante, two steps must put the camera at (145, -1.3, -10), wherever
        // the target is.
        follow.CollisionBoxPlante();
        Engine.Run(0.04f);
        Assert.Equal(new Vector3(145, -1.3f, -10), follow.transform.position);
        follow.CollisionBox();
        // x stays at 145 for 1.9 s after CollisionBox and is at (117.2, 15.2, -10) by 2.1 s, which
        // brackets the switch between the two framings at about 2 s.
        Engine.Run(1.9f);
        Assert.Equal(145, follow.transform.position.x);
        Engine.Run(0.2f);
        Assert.Equal(new Vector3(117.2f, 15.2f, -10), follow.transform.position);
        // Moving the target afterwards shows that following has resumed: a target height of 20
        // gives a camera y of 24.
        follow.target.position = new Vector3(7, 20, 0);
        Engine.Run(0.02f);
        Assert.Equal(24, follow.transform.position.y);
    }
}

public class SequenceTests : Check
{
    /// <summary>
    /// Runs before each test, so every contact in this class comes from a Player-tagged object.
    /// </summary>
    public SequenceTests() => Obj("Player", tag: "Player");

    [Fact]
    public void A_contact_destroys_the_enemy()
    {
        GameObject goomba = Add<Goomba>("Goomba").gameObject;
        Do("touch Player Goomba");
        // A destroyed GameObject converts to false, so this checks the destruction itself as well
        // as the log line.
        Assert.False(goomba);
        Assert.True(Logged("destroyed Goomba"));
    }

    [Fact]
    public void The_falling_man_box_plays_after_1_s_and_drops_its_sound()
    {
        Bocmecquitombe box = Add<Bocmecquitombe>("Box");
        box.anim = Add<Animator>("Anim");
        box.son = Obj("son");
        Do("touch Player Box");
        // The box animation is expected 1 s after the contact, and the sound's destruction at 3.5
        // s.
        At(1, "Anim plays boc_mec_du_bas");
        At(3.5, "destroyed son");
    }

    [Fact]
    public void The_flag_falls_the_player_wins_and_the_sounds_end()
    {
        DrapeauTombe drapeau = Add<DrapeauTombe>("Drapeau");
        drapeau.anim = Add<Animator>("Flag");
        drapeau.mickey = Add<Animator>("Mickey");
        drapeau.son = Obj("son");
        drapeau.sonwin = Obj("sonwin");
        drapeau.win = Obj("win", false);
        drapeau.sonuiWin = Obj("sonuiWin");
        Do("touch Player Drapeau");
        // From the contact at 0, the flag falls at 0.02 and son is already destroyed by then. The
        // victory animation follows at 2.04, the win panel at 3.04, and the two win sounds at 5.04
        // and 6.04.
        At(0.02, "Flag plays Drapeau_tombe");
        Assert.True(Logged("destroyed son"));
        At(2.04, "Mickey plays Mec_Victory");
        At(3.04, "shown win");
        At(5.04, "destroyed sonwin");
        At(6.04, "destroyed sonuiWin");
    }

    [Fact]
    public void The_jump_zone_runs_when_its_object_is_enabled()
    {
        activanimmickey zone = Add<activanimmickey>("JumpZone", false);
        zone.anim = Add<Animator>("Anim");
        zone.Mort2 = Obj("Mort2", false);
        zone.son = Obj("son");
        zone.sonmort = Obj("sonmort");
        // The zone starts inactive, and a full second logs no jump animation, so the sequence
        // waits for the object to be enabled.
        Engine.Run(1);
        Assert.False(Logged("Anim plays Mickey_jumpzone"));
        Do("send JumpZone SetActive true");
        // Counted from the activation at 1 s, the animation comes at 1.04, and Mort2, son and
        // sonmort follow at 3.04, 4.04 and 5.04.
        At(1.04, "Anim plays Mickey_jumpzone");
        At(3.04, "shown Mort2");
        At(4.04, "destroyed son");
        At(5.04, "destroyed sonmort");
    }

    [Fact]
    public void The_boss_plays_then_removes_the_camera_and_the_player()
    {
        boxcollisionboss boss = Add<boxcollisionboss>("Box");
        boss.anim = Add<Animator>("Boss");
        boss.mickey = Add<Animator>("Mickey");
        boss.joueur = GameObject.Find("Player");
        boss.son = Obj("son");
        boss._camera = Obj("MainCamera");
        boss.sonboss = Obj("sonboss");
        Do("touch Player Box");
        // The boss activates at 0.02 and Mickey starts at 1.02, by which time son is gone. The
        // boss switches animation at 5.02, Mickey is hidden at 6.02, the camera and player are
        // destroyed at 7.02, and sonboss is destroyed at 17.02.
        At(0.02, "Boss plays Activation_du_Boss");
        At(1.02, "Mickey playback start");
        Assert.True(Logged("destroyed son"));
        At(5.02, "Boss plays Bingo_Boss");
        Assert.True(Logged("Boss playback stop"));
        At(6.02, "hidden Mickey");
        At(7.02, "destroyed MainCamera");
        Assert.True(Logged("destroyed Player"));
        At(17.02, "destroyed sonboss");
    }

    [Fact]
    public void Yoshi_plays_then_its_sounds_and_yoshi_go()
    {
        boxnyanyoshi box = Add<boxnyanyoshi>("Box");
        box.anim = Add<Animator>("Anim");
        box.sons = Obj("sons");
        box.yoshi = Obj("yoshi");
        box.sonyoshi = Obj("sonyoshi");
        Do("touch Player Box");
        // The animation starts at 0.02, the sounds are destroyed at 1.52, and yoshi and sonyoshi
        // are destroyed at 3.52.
        At(0.02, "Anim plays ActivationMonteeJeu");
        At(1.52, "destroyed sons");
        At(3.52, "destroyed yoshi");
        Assert.True(Logged("destroyed sonyoshi"));
    }

    [Fact]
    public void The_plant_shows_then_hides_the_camera_and_the_player()
    {
        boxplantesanim box = Add<boxplantesanim>("Box");
        box.anim = Add<Animator>("Anim");
        box.plante = Obj("plante", false);
        box.joueur = GameObject.Find("Player");
        box._camera = Obj("MainCamera");
        Do("touch Player Box");
        // The plant animation starts at 0.02 and the plant is shown at 1.02; at 2.02 the camera
        // and the player are hidden together.
        At(0.02, "Anim plays Activation_Montée2");
        At(1.02, "shown plante");
        At(2.02, "hidden MainCamera");
        Assert.True(Logged("hidden Player"));
    }

    [Fact]
    public void The_surprise_block_plays_the_mushroom_after_21_s()
    {
        boxsurprisechampi box = Add<boxsurprisechampi>("Box");
        box.anim = Add<Animator>("Anim");
        box.champi = Add<Animator>("Champi");
        Do("touch Player Box");
        At(0.02, "Anim plays boxdefin");
        Engine.Run(1);
        // One second after the contact, chrono reads 15; the mushroom animation is expected at
        // 21.02, and champiok is set a second later.
        Assert.Equal(15, box.chrono);
        At(21.02, "Champi plays anim_champi");
        Engine.Run(1);
        Assert.True(box.champiok);
    }
}
