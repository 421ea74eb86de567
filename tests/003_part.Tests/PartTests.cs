/*
 * Exercises the menu, player movement, camera, enemy patrol and trigger scripts through shared
 * builders. PlayerTests.Player assembles a grounded, tagged player and runs one 0.02 s step,
 * MenuTests.Options wires the options menu, and SequenceTests.Goomba and Box set up contacts on
 * top of that player. Several sequences freeze Time.timeScale and still expect their steps on
 * time, which shows those waits run in real time; the enemy panel instead waits in scaled time.
 * Since the builders advance the clock, the At times include those setup steps.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests : Check
{
    [Fact]
    public void MainMenu_PlayGame_loads_the_level()
    {
        Add<MainMenu>("MainMenu").PlayGame();
        Assert.True(Logged("scene loaded SampleScene"));
    }

    [Fact]
    public void Menu_resets_time_replays_goes_back_and_opens_the_story()
    {
        Menu menu = Add<Menu>("Menu");
        menu.histoire = Obj("Menu.histoire", false);
        Time.timeScale = 0;
        // With time frozen, one step after Menu is added brings timeScale back to 1, so Menu
        // resets time when it starts.
        Engine.Run(0.02f);
        Assert.Equal(1, Time.timeScale);
        menu.OuvertureHistoire();
        Assert.True(Logged("shown Menu.histoire"));
        menu.Return();
        Assert.True(Logged("hidden Menu.histoire"));
        // croix loads MainMenu here, and Rejouer loads SampleScene.
        menu.croix();
        Assert.True(Logged("scene loaded MainMenu"));
        menu.Rejouer();
        Assert.True(Logged("scene loaded SampleScene"));
    }

    /// <summary>
    /// Wires a new options component to its mixer, dropdown and slider, then runs one step so its
    /// start-up code fills the dropdown and the slider. Each call makes a fresh component, which
    /// the volume test relies on.
    /// </summary>
    static MenuOptions Options()
    {
        MenuOptions options = Add<MenuOptions>("Options");
        options.audioMixer = new AudioMixer("Mixer", "VolumeMusique");
        options.resolutionDropdown = Add<TMP_Dropdown>("Dropdown");
        options.volumeSlider = Add<Slider>("Slider");
        Engine.Run(0.02f);
        return options;
    }

    [Fact]
    public void MenuOptions_lists_each_size_once_and_keeps_the_saved_volume()
    {
        MenuOptions options = Options();
        // Each size appears once, in ascending order, and index 1 (1920x1080) is selected and
        // shown.
        Assert.Equal(new[] { "1280x720", "1920x1080", "2560x1440" }, options.resolutionDropdown.options);
        Assert.Equal(1, options.resolutionDropdown.value);
        Assert.True(Logged("Dropdown shows 1920x1080"));
        Assert.Equal(1, options.volumeSlider.value);
        // After SetVolume(-20), a freshly built Options() reads -20 into its slider, so the volume
        // is kept across components and read back at start.
        options.SetVolume(-20);
        Assert.True(Logged("Mixer VolumeMusique = -20"));
        Assert.Equal(-20, Options().volumeSlider.value);
    }

    [Fact]
    public void MenuOptions_SetResolution_takes_the_entry_of_its_own_list()
    {
        // Index 2 of the dropdown's three entries is 2560x1440, and no fullscreen call has been
        // made, so the screen is windowed.
        Options().SetResolution(2);
        Assert.True(Logged("screen 2560x1440 windowed"));
    }

    [Fact]
    public void MenuPause_Escape_pauses_and_resumes_and_the_main_menu_restores_time()
    {
        MenuPause pause = Add<MenuPause>("MenuPause");
        pause.MenuPauseUI = Obj("MenuPause.MenuPauseUI", false);
        // Each Escape press followed by one step toggles the panel and the time scale: shown with
        // time at 0, then hidden with time at 1, then shown again.
        Do("key Escape\nwait 0.02");
        Assert.True(pause.MenuPauseUI.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Do("key Escape\nwait 0.02");
        Assert.False(pause.MenuPauseUI.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Do("key Escape\nwait 0.02");
        Assert.True(pause.MenuPauseUI.activeSelf);
        // ouvrirMainMenu is called while paused and must set timeScale back to 1 as it leaves.
        Time.timeScale = 0;
        pause.ouvrirMainMenu();
        Assert.Equal(1, Time.timeScale);
        Assert.True(Logged("scene loaded MainMenu"));
    }
}

public class PlayerTests : Check
{
    // Le joueur comme dans la scène de l'exemple : le sol sous GroundCheck.
    internal static PlayerMovement Player()
    {
        GameObject player = Obj("Player", tag: "Player");
        player.AddComponent<Rigidbody2D>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.animator = player.AddComponent<Animator>();
        movement.spriteRenderer = player.AddComponent<SpriteRenderer>();
        movement.GroundCheck = Obj("GroundCheck").transform;
        movement.groundCheckRadius = 0.3f;
        // The mask 1 << 6 is 64, which selects layer 6, and Sol is put on layer 6, so the ground
        // check's mask matches the ground.
        movement.collisionLayers = 1 << 6;
        Obj("Sol", tag: "sol").layer = 6;
        // One step starts the movement script; rb2d is never assigned by the tests, yet they read
        // the velocity through it.
        Engine.Run(0.02f);
        return movement;
    }

    [Fact]
    public void The_axis_times_speed_gives_the_velocity_and_flips_the_sprite()
    {
        PlayerMovement movement = Player();
        // Horizontal -1 for one second gives velocity x -5, so speed is 5. The position lands near
        // -5 within a tolerance for frame steps, and the leftward move flips the sprite.
        Do("axis Horizontal -1\nwait 1");
        Assert.Equal(-5, movement.rb2d.velocity.x);
        Assert.InRange(movement.transform.position.x, -5.1f, -4.8f);
        Assert.True(movement.spriteRenderer.flipX);
    }

    [Fact]
    public void Jump_pushes_up_only_when_grounded()
    {
        PlayerMovement movement = Player();
        Do("button Jump\nwait 0.02");
        // A grounded Jump sets the vertical velocity to 5.
        Assert.Equal(5, movement.rb2d.velocity.y);
        movement.rb2d.velocity = new Vector2(0, 0);
        // With GroundCheck moved 5 units up and away from Sol, isGrounded turns false and the
        // second Jump leaves the vertical velocity at 0.
        movement.GroundCheck.position = new Vector3(0, 5, 0);
        Do("button Jump\nwait 0.02");
        Assert.False(movement.isGrounded);
        Assert.Equal(0, movement.rb2d.velocity.y);
    }

    [Fact]
    public void A_yoshi_contact_stops_the_player_for_5_s_once_only()
    {
        PlayerMovement movement = Player();
        Obj("Yoshi", tag: "yoshi");
        Do("touch Player Yoshi");
        // On contact, speed and JumpSpeed drop to 0. They are still 0 at 4.9 s and back to 5 and
        // 15 by 5.1 s, which brackets a 5 s stop.
        Assert.Equal(0, movement.speed);
        Assert.Equal(0, movement.JumpSpeed);
        Engine.Run(4.9f);
        Assert.Equal(0, movement.speed);
        Engine.Run(0.2f);
        Assert.Equal(5, movement.speed);
        Assert.Equal(15, movement.JumpSpeed);
        // A second contact leaves speed at 5, so the stop happens only once.
        Do("touch Player Yoshi");
        Assert.Equal(5, movement.speed);
    }

    [Fact]
    public void The_camera_follows_and_each_box_holds_its_framing_for_its_real_time()
    {
        cameraFollow follow = Add<cameraFollow>("MainCamera");
        follow.target = Obj("Player").transform;
        follow.target.position = new Vector3(8, 0, 0);
        Engine.Run(0.02f);
        // The target is at x 8 and the camera at x 1, far below both framings, so Hold's last
        // check can see following resume.
        Assert.Equal(1, follow.transform.position.x);
        follow.CollisionBox();
        // CollisionBox must hold x 108.77 and CollisionBoxPlante x 62.6.
        Hold(follow, 108.77f, 22);
        follow.CollisionBoxPlante();
        Hold(follow, 62.6f, 4.5f);
    }

    // Le cadrage tient pendant son attente en temps réel, même quand le temps est figé, puis le suivi revient.
    static void Hold(cameraFollow follow, float x, float frozen)
    {
        // Time is frozen for the given seconds and then runs 0.4 s at normal speed, so the framing
        // must last frozen + 0.4 s of real time (22.4 s for the box, 4.9 s for the plant). Moving
        // more than 1 unit back within 0.2 s more shows that it has been released.
        Time.timeScale = 0;
        Engine.Run(frozen);
        Time.timeScale = 1;
        Engine.Run(0.4f);
        Assert.Equal(x, follow.transform.position.x);
        Engine.Run(0.2f);
        Assert.True(follow.transform.position.x < x - 1);
    }

    [Fact]
    public void The_enemy_walks_to_its_waypoint_then_turns_back_flipped()
    {
        EnnemyPatrol patrol = Add<EnnemyPatrol>("Goomba");
        patrol.speed = 2;
        patrol.goomba = patrol.gameObject.AddComponent<SpriteRenderer>();
        patrol.waypoints = new[] { Obj("A").transform, Obj("B").transform };
        patrol.waypoints[0].position = new Vector3(2, 0, 0);
        // At speed 2 toward waypoint A at x 2, half a second covers about 1 unit.
        Engine.Run(0.5f);
        Assert.InRange(patrol.transform.position.x, 0.9f, 1.1f);
        // A straight walk would reach x 2 after another half second, but x is expected between 1.3
        // and 1.6 with the sprite flipped, so the enemy has already turned back toward B.
        Engine.Run(0.5f);
        Assert.True(patrol.goomba.flipX);
        Assert.InRange(patrol.transform.position.x, 1.3f, 1.6f);
    }
}

public class SequenceTests : Check
{
    /// <summary>
    /// Builds the enemy, its death panel, its sounds and its audio source around a fresh player,
    /// then makes the player touch it; Player()'s step puts the contact at 0.02 s.
    /// </summary>
    static Goomba Goomba()
    {
        Goomba goomba = Add<Goomba>("Goomba");
        goomba.player = PlayerTests.Player().gameObject;
        goomba.panelMort = Obj("panelMort", false);
        goomba.mickey_mort = Obj("mickey_mort", false);
        goomba.audioManager = Obj("Music");
        goomba.son = Obj("son");
        goomba.audioSource = Add<AudioSource>("Source");
        goomba.sound = new AudioClip("defaite", 1);
        Do("touch Player Goomba");
        return goomba;
    }

    [Fact]
    public void The_enemy_pushes_the_player_and_shows_the_panel_1_s_later_with_the_music_off()
    {
        Goomba goomba = Goomba();
        // The contact pushes the player up with vertical velocity 100 and plays the defeat clip at
        // once.
        Assert.Equal(100, goomba.player.GetComponent<Rigidbody2D>().velocity.y);
        Assert.True(Logged("Source sound defaite"));
        // 1.02 is 1 s after the contact at 0.02.
        At(1.02, "shown panelMort");
        Assert.True(Logged("hidden son"));
        Engine.Run(0.04f);
        Assert.False(goomba.audioManager.activeSelf);
        // Turning the music back on does not last: one step later it is inactive again, so it
        // keeps being switched off after the contact.
        goomba.audioManager.SetActive(true);
        Engine.Run(0.02f);
        Assert.False(goomba.audioManager.activeSelf);
    }

    [Fact]
    public void The_enemy_panel_waits_scaled_time_so_it_stalls_while_time_is_frozen()
    {
        Goomba();
        // With time frozen for 2 s the panel has not appeared, and it shows after 1.1 s at normal
        // speed, so its 1 s wait counts only scaled time.
        Time.timeScale = 0;
        Engine.Run(2);
        Assert.False(Logged("shown panelMort"));
        Time.timeScale = 1;
        Engine.Run(1.1f);
        Assert.True(Logged("shown panelMort"));
    }

    [Fact]
    public void The_dead_zone_freezes_time_and_shows_death()
    {
        deadzone zone = Add<deadzone>("DeadZone");
        zone.Mort2 = Obj("Mort2", false);
        zone.son = Obj("son");
        zone.sonmort = Obj("sonmort", false);
        PlayerTests.Player();
        // The contact shows Mort2 and sonmort, hides son and freezes time, all at once.
        Do("touch Player DeadZone");
        Assert.True(zone.Mort2.activeSelf && zone.sonmort.activeSelf && !zone.son.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void A_brick_kills_the_player_and_shows_death_after_0_7_s_of_real_time()
    {
        // This handler sits on the player itself and reacts to touching a brick-tagged object.
        activanimmickey brique = PlayerTests.Player().gameObject.AddComponent<activanimmickey>();
        brique.Mort2 = Obj("Mort2", false);
        brique.son = Obj("son");
        brique.sonmort = Obj("sonmort", false);
        Obj("Brique", tag: "brique");
        Engine.Run(0.02f);
        // Player() and the step put the contact at 0.04 s, so 0.74 is 0.7 s after it; the contact
        // freezes time, so this wait runs in real time.
        Do("touch Player Brique");
        Assert.True(Logged("Player plays mort_brique"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(brique.sonmort.activeSelf && !brique.son.activeSelf);
        At(0.74, "shown Mort2");
    }

    [Fact]
    public void The_flag_stops_the_player_and_shows_the_win_panel_after_1_6_s_of_real_time()
    {
        PlayerMovement player = PlayerTests.Player();
        DrapeauTombe drapeau = Add<DrapeauTombe>("Drapeau");
        drapeau.anim = Add<Animator>("Flag");
        // mickey is the player's own animator, so its plays are logged under Player.
        drapeau.mickey = player.animator;
        drapeau.son = Obj("son");
        drapeau.sonwin = Obj("sonwin", false);
        drapeau.win = Obj("win", false);
        drapeau.sonuiWin = Obj("sonuiWin", false);
        Do("touch Player Drapeau");
        Assert.True(Logged("Flag plays drapeautombe"));
        // The contact places the player at x 144.04 and stops it.
        Assert.Equal(144.04f, player.transform.position.x);
        Assert.Equal(0, player.speed);
        // Even with time frozen, the player animation at 0.62 and the win panel at 1.62 (0.6 s and
        // 1.6 s after the contact at 0.02) still arrive, so these waits use real time.
        Time.timeScale = 0;
        At(0.62, "Player plays mort_brique");
        At(1.62, "shown win");
        Assert.True(Logged("shown sonuiWin"));
    }

    // Le joueur et la caméra, démarrés, puis la boîte.
    static T Box<T>(out PlayerMovement player, out cameraFollow camera) where T : MonoBehaviour, new()
    {
        // The player and a camera following it are started by one step before the box is added, so
        // each caller's contact happens at 0.04 s.
        player = PlayerTests.Player();
        camera = Add<cameraFollow>("MainCamera");
        camera.target = player.transform;
        Engine.Run(0.02f);
        return Add<T>("Box");
    }

    [Fact]
    public void The_boss_freezes_time_runs_in_real_time_then_gives_control_back_once()
    {
        boxcollisionboss boss = Box<boxcollisionboss>(out PlayerMovement player, out cameraFollow camera);
        boss.anim = Add<Animator>("Anim");
        boss.joueur = player.gameObject;
        boss._camera = camera.gameObject;
        boss.son = Obj("son");
        boss.sonboss = Obj("sonboss", false);
        Do("touch Player Box");
        // The contact moves the player to x 101.3, stops it, freezes time and frames the camera at
        // x 108.77.
        Assert.Equal(101.3f, player.transform.position.x);
        Assert.Equal(0, player.speed);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(108.77f, camera.transform.position.x);
        // Counted from the contact at 0.04, runboss comes at 2 s, mortboss at 22 s and normal time
        // at 25 s. Control then returns with speed 5, son on and sonboss off.
        At(2.04, "Anim plays runboss");
        At(22.04, "Anim plays mortboss");
        At(25.04, "timeScale 1");
        Assert.Equal(5, player.speed);
        Assert.True(boss.son.activeSelf && !boss.sonboss.activeSelf);
        // A second contact leaves timeScale at 1, so the sequence runs only once.
        Do("touch Player Box");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void The_plant_freezes_time_runs_in_real_time_then_gives_control_back_once()
    {
        boxplantesanim plante = Box<boxplantesanim>(out PlayerMovement player, out cameraFollow camera);
        plante.anim = Add<Animator>("Anim");
        plante.joueur = player.gameObject;
        plante._camera = camera.gameObject;
        plante.plante = Obj("plante");
        Do("touch Player Box");
        // The contact moves the player to x 58.7, freezes time and frames the camera at x 62.6.
        Assert.Equal(58.7f, player.transform.position.x);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(62.6f, camera.transform.position.x);
        // Counted from the contact at 0.04, plantechoque comes at 2 s, planterun at 2.55 s and
        // normal time at 4.65 s; the plant is hidden by then.
        At(2.04, "Anim plays plantechoque");
        At(2.59, "Anim plays planterun");
        At(4.69, "timeScale 1");
        Assert.Equal(5, player.speed);
        Assert.False(plante.plante.activeSelf);
        Do("touch Player Box");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Yoshi_appears_for_5_4_s_once_only()
    {
        PlayerTests.Player();
        boxnyanyoshi yoshi = Add<boxnyanyoshi>("Box");
        // The box's own Animator plays apparitionyoshi, so that line is logged under Box.
        yoshi.gameObject.AddComponent<Animator>();
        yoshi.yoshi = Obj("yoshi", false);
        yoshi.sons = Obj("sons");
        yoshi.sonyoshi = Obj("sonyoshi", false);
        Engine.Run(0.02f);
        Do("touch Player Box");
        Assert.True(Logged("Box plays apparitionyoshi"));
        Assert.True(yoshi.yoshi.activeSelf && yoshi.sonyoshi.activeSelf && !yoshi.sons.activeSelf);
        // 5.44 is 5.4 s after the contact at 0.04. Then sons is shown again while yoshi and its
        // sound are hidden, and a second contact does not bring yoshi back.
        At(5.44, "shown sons");
        Assert.True(!yoshi.yoshi.activeSelf && !yoshi.sonyoshi.activeSelf);
        Do("touch Player Box");
        Assert.False(yoshi.yoshi.activeSelf);
    }

    [Fact]
    public void The_surprise_block_raises_the_mushroom_then_sets_it_idle()
    {
        PlayerTests.Player();
        boxsurprisechampi box = Add<boxsurprisechampi>("Box");
        box.gameObject.AddComponent<Animator>();
        box.champi = Add<Animator>("Champi");
        Engine.Run(0.02f);
        Do("touch Player Box");
        Assert.True(Logged("Box plays anim_boxsuprisedebloqué"));
        // The mushroom rises 0.02 s after the contact at 0.04 and goes idle 0.64 s after it.
        At(0.06, "Champi plays champi_monte");
        At(0.68, "Champi plays idlechampi2");
    }

    [Fact]
    public void The_falling_man_box_cuts_the_sound_for_4_s_of_real_time()
    {
        PlayerTests.Player();
        Bocmecquitombe box = Add<Bocmecquitombe>("Box");
        box.gameObject.AddComponent<Animator>();
        box.mecquitombe = Obj("mecquitombe", false);
        box.son = Obj("son");
        Engine.Run(0.02f);
        Do("touch Player Box");
        Assert.True(Logged("Box plays boxanimmectombe"));
        Assert.True(box.mecquitombe.activeSelf);
        // Time is frozen, yet son is shown again 4 s after the contact at 0.04, so this wait runs
        // in real time.
        Time.timeScale = 0;
        At(4.04, "shown son");
    }

    [Fact]
    public void The_background_change_reverses_the_player_for_10_s()
    {
        PlayerMovement player = PlayerTests.Player();
        ChagementFond2 fond = Add<ChagementFond2>("Fond");
        fond.autreObjet = Obj("autreObjet", false);
        fond.sonchampi = Obj("sonchampi", false);
        fond.sons = Obj("sons");
        fond.champi = Obj("champi");
        fond.player = player.gameObject;
        Obj("Fond1", tag: "fond1");
        Engine.Run(0.02f);
        // The contact is between the background object and a fond1-tagged object, not the player.
        Do("touch Fond Fond1");
        // The player's speed turns to -2, the other object and sonchampi are shown, and sons and
        // champi are hidden.
        Assert.Equal(-2, player.speed);
        Assert.True(fond.autreObjet.activeSelf && fond.sonchampi.activeSelf && !fond.sons.activeSelf && !fond.champi.activeSelf);
        // 10 s after the contact at 0.04, sons returns, speed is back to 5 and sonchampi is
        // hidden.
        At(10.04, "shown sons");
        Assert.Equal(5, player.speed);
        Assert.False(fond.sonchampi.activeSelf);
        // Unlike the once-only boxes, a second contact reverses the player again.
        Do("touch Fond Fond1");
        Engine.Run(1);
        Assert.Equal(-2, player.speed);
    }

    [Fact]
    public void The_music_plays_its_playlist_in_a_loop()
    {
        audioManager manager = Add<audioManager>("Music");
        manager.audioSource = manager.gameObject.AddComponent<AudioSource>();
        manager.playlist = new[] { new AudioClip("a", 1), new AudioClip("b", 2) };
        // Clip a (1 s) starts at 0.02 and clip b (2 s) at 1.04. By about 3.24 s, a has played a
        // second time, so the list loops back to its start.
        At(0.02, "Music sound a");
        At(1.04, "Music sound b");
        Engine.Run(2.2f);
        Assert.Equal(2, Count("Music sound a"));
    }

    [Fact]
    public void A_player_contact_plays_the_animator()
    {
        PlayerTests.Player();
        Add<activation_anim>("Activation").gameObject.AddComponent<Animator>();
        Engine.Run(0.02f);
        Do("touch Player Activation");
        // Only the play call on the Activation object's animator is checked.
        Assert.True(Logged("Activation plays "));
    }

    [Fact]
    public void Contacts_that_are_not_the_player_are_ignored()
    {
        PlayerTests.Player();
        Obj("Other");
        // Every handler object gets an Animator first, so any wrong reaction would show up as a
        // logged play.
        foreach (string name in new[] { "DeadZone", "Drapeau", "Box", "Yoshi", "Champi", "Mec", "Activation", "Fond" })
            Obj(name).AddComponent<Animator>();
        GameObject.Find("DeadZone").AddComponent<deadzone>();
        GameObject.Find("Drapeau").AddComponent<DrapeauTombe>();
        GameObject.Find("Box").AddComponent<boxcollisionboss>();
        GameObject.Find("Box").AddComponent<boxplantesanim>();
        GameObject.Find("Yoshi").AddComponent<boxnyanyoshi>();
        GameObject.Find("Champi").AddComponent<boxsurprisechampi>();
        GameObject.Find("Mec").AddComponent<Bocmecquitombe>();
        GameObject.Find("Activation").AddComponent<activation_anim>();
        GameObject.Find("Fond").AddComponent<ChagementFond2>();
        Obj("Goomba").AddComponent<Goomba>();
        GameObject.Find("Player").AddComponent<activanimmickey>();
        Engine.Run(0.02f);
        int before = Engine.lines.Count;
        // Each contact comes from a non-player object, with two exceptions. "touch Player Fond"
        // does not involve the fond1 tag the background reacts to. "touch Other Player" reaches
        // the player's brick handler without a brick.
        Do("touch Other DeadZone\ntouch Other Drapeau\ntouch Other Box\ntouch Other Yoshi\ntouch Other Champi\n" +
           "touch Other Mec\ntouch Other Activation\ntouch Player Fond\ntouch Other Player\ntouch Other Goomba");
        // No new log line means that none of the handlers reacted.
        Assert.Equal(before, Engine.lines.Count);
    }
}
