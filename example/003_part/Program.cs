// Exemple de la partie 003 : il fait la part de l'hôte Unity. Il construit la scène en code, la reconstruit
// quand un script charge une scène, puis passe l'entrée standard au lecteur de commandes du stand-in.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using static Host;

// When a script loads a scene, the old objects are marked destroyed and the lists emptied before
// this runs, so the rebuilt player, music and menus are new objects.
Engine.sceneLoaded = scene => Scene();
Scene();
Engine.Read(Console.In);

static void Scene()
{
    GameObject player = Obj("Player", tag: "Player");
    player.AddComponent<Rigidbody2D>();
    PlayerMovement movement = player.AddComponent<PlayerMovement>();
    movement.animator = player.AddComponent<Animator>();
    movement.spriteRenderer = player.AddComponent<SpriteRenderer>();
    movement.GroundCheck = Obj("Player.GroundCheck").transform;
    // GroundCheck is its own object, not a child of the player, because the Transform here has no
    // parent; it stays at (0, -1, 0) when the player's body moves.
    movement.GroundCheck.position = new Vector3(0, -1, 0);
    movement.groundCheckRadius = 0.3f;
    // 1 << 6 is 64, the bit for layer 6. Physics2D.OverlapCircle keeps only objects whose layer
    // bit is in this mask, so Sol below can match, but the GroundCheck object on layer 0 cannot.
    movement.collisionLayers = 1 << 6;
    GameObject sol = Obj("Sol", tag: "sol");
    sol.layer = 6;
    // Sol sits exactly at the ground check point, at distance 0, inside the 0.3 radius, so an
    // overlap test there finds Sol's collider while Sol is active.
    sol.transform.position = new Vector3(0, -1, 0);
    // This component is on the player itself here, so a touch command naming Player reaches it
    // along with PlayerMovement; the Brique object below is tagged brique and can be the other
    // side of such a touch.
    activanimmickey brique = player.AddComponent<activanimmickey>();
    brique.Mort2 = Obj("Player.Mort2", false);
    brique.son = Obj("Player.son");
    brique.sonmort = Obj("Player.sonmort", false);
    Obj("Brique", tag: "brique");

    cameraFollow follow = Add<cameraFollow>("MainCamera");
    follow.target = player.transform;
    follow.transform.position = new Vector3(0, 1, -10);

    GameObject music = Obj("Music");
    audioManager manager = music.AddComponent<audioManager>();
    manager.audioSource = music.AddComponent<AudioSource>();
    // Three clips of 20, 30 and 25 seconds; an AudioSource playing one with Play reports isPlaying
    // until that many real-time seconds pass.
    manager.playlist = new[] { new AudioClip("theme1", 20), new AudioClip("theme2", 30), new AudioClip("theme3", 25) };

    Goomba goomba = Add<Goomba>("Goomba");
    // The Goomba starts at x 10, midway between its waypoints at x 8 and x 12, two units on each
    // side.
    goomba.transform.position = new Vector3(10, 0, 0);
    goomba.player = player;
    goomba.panelMort = Obj("Goomba.panelMort", false);
    goomba.mickey_mort = Obj("Goomba.mickey_mort", false);
    goomba.audioManager = music;
    goomba.son = Obj("Goomba.son");
    goomba.audioSource = Add<AudioSource>("Goomba.audioSource");
    goomba.sound = new AudioClip("Goomba.sound", 2);
    EnnemyPatrol patrol = goomba.gameObject.AddComponent<EnnemyPatrol>();
    patrol.speed = 2;
    patrol.goomba = goomba.gameObject.AddComponent<SpriteRenderer>();
    patrol.waypoints = new[] { Obj("Goomba.waypoints0").transform, Obj("Goomba.waypoints1").transform };
    patrol.waypoints[0].position = new Vector3(8, 0, 0);
    patrol.waypoints[1].position = new Vector3(12, 0, 0);

    DrapeauTombe drapeau = Add<DrapeauTombe>("Drapeau");
    drapeau.anim = Add<Animator>("Drapeau.anim");
    // This is the player's own Animator, so the flag script acts on the player's animation.
    drapeau.mickey = movement.animator;
    drapeau.son = Obj("Drapeau.son");
    drapeau.sonwin = Obj("Drapeau.sonwin", false);
    drapeau.win = Obj("Drapeau.win", false);
    drapeau.sonuiWin = Obj("Drapeau.sonuiWin", false);

    boxcollisionboss boss = Add<boxcollisionboss>("BoxBoss");
    // Add creates objects untagged, so each tag is set after creation; CompareTag then sees the
    // new value.
    boss.gameObject.tag = "boxboss";
    boss.anim = Add<Animator>("BoxBoss.anim");
    boss.joueur = player;
    boss.son = Obj("BoxBoss.son");
    boss._camera = follow.gameObject;
    boss.sonboss = Obj("BoxBoss.sonboss", false);

    boxplantesanim plante = Add<boxplantesanim>("BoxPlante");
    plante.gameObject.tag = "boxplante";
    plante.anim = Add<Animator>("BoxPlante.anim");
    plante.plante = Obj("BoxPlante.plante");
    plante.joueur = player;
    plante._camera = follow.gameObject;

    boxnyanyoshi yoshi = Add<boxnyanyoshi>("BoxYoshi");
    yoshi.gameObject.tag = "yoshi";
    // The box's Animator is on its own object and is found with GetComponent, not through an anim
    // field.
    yoshi.gameObject.AddComponent<Animator>();
    yoshi.yoshi = Obj("BoxYoshi.yoshi", false);
    yoshi.sons = Obj("BoxYoshi.sons");
    yoshi.sonyoshi = Obj("BoxYoshi.sonyoshi", false);

    boxsurprisechampi champi = Add<boxsurprisechampi>("BoxChampi");
    champi.gameObject.AddComponent<Animator>();
    champi.champi = Add<Animator>("BoxChampi.champi");

    Bocmecquitombe mec = Add<Bocmecquitombe>("BoxMecQuiTombe");
    mec.gameObject.AddComponent<Animator>();
    mec.mecquitombe = Obj("BoxMecQuiTombe.mecquitombe", false);
    mec.son = Obj("BoxMecQuiTombe.son");

    ChagementFond2 fond = Add<ChagementFond2>("Fond");
    fond.autreObjet = Obj("Fond.autreObjet", false);
    fond.sonchampi = Obj("Fond.sonchampi", false);
    fond.sons = Obj("Fond.sons");
    fond.champi = Obj("Fond.champi");
    fond.player = player;
    Obj("Fond1", tag: "fond1");

    deadzone dead = Add<deadzone>("DeadZone");
    dead.Mort2 = Obj("DeadZone.Mort2", false);
    dead.son = Obj("DeadZone.son");
    dead.sonmort = Obj("DeadZone.sonmort", false);

    Add<activation_anim>("Activation").gameObject.AddComponent<Animator>();

    Add<MainMenu>("MainMenu").UIoptions = Obj("MainMenu.UIoptions", false);
    Menu menu = Add<Menu>("Menu");
    menu.UIoptions = Obj("Menu.UIoptions", false);
    menu.histoire = Obj("Menu.histoire", false);
    MenuPause pause = Add<MenuPause>("MenuPause");
    pause.MenuPauseUI = Obj("MenuPause.MenuPauseUI", false);
    pause.UIoptions = Obj("MenuPause.UIoptions", false);
    MenuOptions options = Add<MenuOptions>("Options");
    // The mixer exposes only VolumeMusique, so SetFloat with any other name returns false.
    options.audioMixer = new AudioMixer("Options.audioMixer", "VolumeMusique");
    options.resolutionDropdown = Add<TMP_Dropdown>("Options.resolutionDropdown");
    options.volumeSlider = Add<Slider>("Options.volumeSlider");
}
