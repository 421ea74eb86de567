// Exemple de la partie 001 : il fait la part de l'hôte Unity. Il construit la scène en code, la reconstruit
// quand un script charge une scène, puis passe l'entrée standard au lecteur de commandes du stand-in.
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using static Host;

// Engine's static constructor runs Reset, which sets sceneLoaded to null, before this first
// assignment, so the handler is kept; SceneManager.LoadScene clears all objects and coroutines and
// then calls it, so any scene name rebuilds this same scene.
Engine.sceneLoaded = scene => Scene();
// The objects must exist before input is read, because commands look them up by name with
// GameObject.Find.
Scene();
// Blocks until the input ends; frames run only during wait commands, so each script's Start first
// runs in the first frame of a wait, and only once its object is active.
Engine.Read(Console.In);

static void Scene()
{
    GameObject player = Obj("Player", tag: "Player");
    PlayerMovement movement = player.AddComponent<PlayerMovement>();
    movement.rb2d = player.AddComponent<Rigidbody2D>();
    // This Animator on the player is also given to the flag and the boss box, so their scripts act
    // on the player's animation.
    Animator mickey = player.AddComponent<Animator>();
    player.AddComponent<SpriteRenderer>();

    cameraFollow follow = Add<cameraFollow>("MainCamera");
    follow.target = player.transform;

    Add<Goomba>("Goomba").gameObject.AddComponent<EnnemyPatrol>();

    DrapeauTombe drapeau = Add<DrapeauTombe>("Drapeau");
    drapeau.anim = Add<Animator>("Drapeau.anim");
    drapeau.son = Obj("Drapeau.son");
    drapeau.mickey = mickey;
    // An object made with active false logs a hidden line while the scene is built, because a new
    // GameObject starts active and SetActive then changes it.
    drapeau.win = Obj("Drapeau.win", false);
    drapeau.sonwin = Obj("Drapeau.sonwin");
    drapeau.sonuiWin = Obj("Drapeau.sonuiWin");

    // Lancé quand son objet est activé : send JumpZone SetActive true.
    activanimmickey jump = Add<activanimmickey>("JumpZone", false);
    jump.anim = Add<Animator>("JumpZone.anim");
    jump.Mort2 = Obj("JumpZone.Mort2", false);
    jump.son = Obj("JumpZone.son");
    jump.sonmort = Obj("JumpZone.sonmort");

    boxcollisionboss boss = Add<boxcollisionboss>("BoxBoss");
    boss.anim = Add<Animator>("BoxBoss.anim");
    boss.mickey = mickey;
    boss.joueur = player;
    boss.son = Obj("BoxBoss.son");
    boss._camera = follow.gameObject;
    boss.sonboss = Obj("BoxBoss.sonboss");

    boxplantesanim plante = Add<boxplantesanim>("BoxPlante");
    plante.anim = Add<Animator>("BoxPlante.anim");
    plante.plante = Obj("BoxPlante.plante", false);
    plante.joueur = player;
    plante._camera = follow.gameObject;

    boxnyanyoshi yoshi = Add<boxnyanyoshi>("BoxYoshi");
    yoshi.anim = Add<Animator>("BoxYoshi.anim");
    yoshi.sonyoshi = Obj("BoxYoshi.sonyoshi");
    yoshi.yoshi = Obj("BoxYoshi.yoshi");
    yoshi.sons = Obj("BoxYoshi.sons");

    boxsurprisechampi champi = Add<boxsurprisechampi>("BoxChampi");
    champi.anim = Add<Animator>("BoxChampi.anim");
    champi.champi = Add<Animator>("BoxChampi.champi");

    Bocmecquitombe mec = Add<Bocmecquitombe>("BoxMecQuiTombe");
    mec.anim = Add<Animator>("BoxMecQuiTombe.anim");
    mec.son = Obj("BoxMecQuiTombe.son");

    // These four scripts get no references here, so their fields keep their defaults.
    Add<ChagementFond2>("Fond");
    Add<deadzone>("DeadZone");
    Add<audioManager>("Music");
    Add<activation_anim>("Activation");

    Add<MainMenu>("MainMenu").UIoptions = Obj("MainMenu.UIoptions", false);
    Menu menu = Add<Menu>("Menu");
    menu.UIoptions = Obj("Menu.UIoptions", false);
    menu.histoire = Obj("Menu.histoire", false);
    MenuPause pause = Add<MenuPause>("MenuPause");
    pause.MenuPauseUI = Obj("MenuPause.MenuPauseUI", false);
    pause.UIoptions = Obj("MenuPause.UIoptions", false);
    MenuOptions options = Add<MenuOptions>("Options");
    // Only the parameter volume is exposed, so SetFloat on any other name returns false and logs
    // nothing.
    options.audioMixer = new AudioMixer("Options.audioMixer", "volume");
    options.volumeSlider = Add<Slider>("Options.volumeSlider");
}
