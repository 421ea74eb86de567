// Exemple de la partie 002 : il fait la part de l'hôte Unity. Il construit la scène en code, la reconstruit
// quand un script charge une scène, puis passe l'entrée standard au lecteur de commandes du stand-in.
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using static Host;

// SceneManager.LoadScene marks every object destroyed, empties the object and coroutine lists,
// then calls this, so each load builds this scene afresh whatever its name.
Engine.sceneLoaded = scene => Scene();
Scene();
Engine.Read(Console.In);

static void Scene()
{
    GameObject player = Obj("Player", tag: "Player");
    PlayerMovement movement = player.AddComponent<PlayerMovement>();
    movement.rb2d = player.AddComponent<Rigidbody2D>();
    Animator mickey = player.AddComponent<Animator>();
    player.AddComponent<SpriteRenderer>();

    cameraFollow follow = Add<cameraFollow>("MainCamera");
    follow.target = player.transform;
    follow.smoothSpeed = 2;
    // The camera starts one unit up and ten units back at z -10, while the player stays at the
    // origin.
    follow.transform.position = new Vector3(0, 1, -10);

    GameObject music = Obj("Music");
    // The music object carries an audioManager with no AudioSource or playlist set; the Goomba
    // below receives this object as its audioManager reference.
    music.AddComponent<audioManager>();

    Goomba goomba = Add<Goomba>("Goomba");
    goomba.gameObject.AddComponent<EnnemyPatrol>();
    goomba.player = player;
    goomba.panelMort = Obj("Goomba.panelMort", false);
    goomba.mickey_mort = Obj("Goomba.mickey_mort", false);
    goomba.audioManager = music;
    goomba.son = Obj("Goomba.son");
    goomba.audioSource = Add<AudioSource>("Goomba.audioSource");
    // A clip of length 2, so an AudioSource playing it with Play reports isPlaying for two seconds
    // of real time.
    goomba.sound = new AudioClip("Goomba.sound", 2);

    DrapeauTombe drapeau = Add<DrapeauTombe>("Drapeau");
    drapeau.mickey = mickey;
    drapeau.win = Obj("Drapeau.win", false);

    // This JumpZone starts active and gets only its Mort2 reference, which starts hidden.
    Add<activanimmickey>("JumpZone").Mort2 = Obj("JumpZone.Mort2", false);
    // These two boxes get no references, so their fields keep their defaults.
    Add<boxcollisionboss>("BoxBoss");
    Add<boxplantesanim>("BoxPlante");

    boxnyanyoshi yoshi = Add<boxnyanyoshi>("BoxYoshi");
    yoshi.anim = Add<Animator>("BoxYoshi.anim");
    yoshi.yoshi = Obj("BoxYoshi.yoshi");
    yoshi.sonyoshi = Obj("BoxYoshi.sonyoshi");

    boxsurprisechampi champi = Add<boxsurprisechampi>("BoxChampi");
    champi.anim = Add<Animator>("BoxChampi.anim");
    champi.champi = Add<Animator>("BoxChampi.champi");

    // Only mecquitombe is set on this box, and that object starts active.
    Add<Bocmecquitombe>("BoxMecQuiTombe").mecquitombe = Obj("BoxMecQuiTombe.mecquitombe");
    Add<ChagementFond2>("Fond");
    Add<deadzone>("DeadZone");
    Add<activation_anim>("Activation");

    Add<MainMenu>("MainMenu").UIoptions = Obj("MainMenu.UIoptions", false);
    Menu menu = Add<Menu>("Menu");
    menu.UIoptions = Obj("Menu.UIoptions", false);
    menu.histoire = Obj("Menu.histoire", false);
    MenuPause pause = Add<MenuPause>("MenuPause");
    pause.MenuPauseUI = Obj("MenuPause.MenuPauseUI", false);
    pause.UIoptions = Obj("MenuPause.UIoptions", false);
    MenuOptions options = Add<MenuOptions>("Options");
    options.audioMixer = new AudioMixer("Options.audioMixer", "volume");
    options.volumeSlider = Add<Slider>("Options.volumeSlider");
}
