// Does the engine's and the editor's part: builds the level in code, runs frames at 60 a second and
// turns typed lines into button presses.
using System;
using UnityEngine;
using UnityEngine.UI;

// This object is created before any level loads, so it survives LoadLevel only if something sets
// its keepOnLoad.
GameObject music = new GameObject("Music");
music.AddComponent<BGM>();
SoundManagerScript sound = music.AddComponent<SoundManagerScript>();
music.AddComponent<AudioSource>();
sound.clickSound = new AudioClip { name = "click" };
sound.glorySound = new AudioClip { name = "glory" };
// One frame runs the Start and Update of these scripts before the level exists.
Application.RunFrame(1 / 60f);

// These are declared outside the delegate so that the command loop can reach what the level
// builds. They stay null until LoadLevel runs the delegate, and each later run replaces them.
Click click = null;
Click2 click2 = null;
Skill skill = null;
control levelControl = null;
Application.levelsInBuild["Game"] = delegate
{
    click = new GameObject("Player1").AddComponent<Click>();
    click.goldDisplay = click.gameObject.AddComponent<Text>();
    click2 = new GameObject("Player2").AddComponent<Click2>();
    click2.goldDisplay2 = click2.gameObject.AddComponent<Text>();
    GameObject canvas = new GameObject("Canvas");
    skill = canvas.AddComponent<Skill>();
    skill.Gold = click;
    skill.Gold2 = click2;
    skill.Skill1 = new GameObject("Skill1").AddComponent<Image>();
    skill.Skill2 = new GameObject("Skill2").AddComponent<Image>();
    levelControl = canvas.AddComponent<control>();
    countdown timer = new GameObject("Time").AddComponent<countdown>();
    timer.Gold1 = click;
    timer.Gold2 = click2;
    timer.time = timer.gameObject.AddComponent<Text>();
    timer.win = new GameObject("Win");
    timer.Win = timer.win.AddComponent<Text>();
    timer.retry = new GameObject("Retry");
};
// LoadLevel first drops every object not marked keepOnLoad, then runs the delegate above.
Application.LoadLevel("Game");

string line;
while ((line = Console.ReadLine()) != null)
{
    // The line is split into at most two parts, so a name with spaces stays whole; for example,
    // "goto My Level" gives "My Level".
    string[] words = line.Split(' ', 2);
    string name = words.Length > 1 ? words[1] : "";
    // Every command except wait advances exactly one frame before the state is printed.
    float frames = 1;
    if (line == "1")
        click.Clicked();
    else if (line == "2")
        click2.Clicked();
    else if (line == "skill 1" || line == "skill 2")
        skill.Clicked(line == "skill 1" ? 1 : 2);
    else if (words[0] == "play")
        SoundManagerScript.instance.Play(name);
    else if (words[0] == "goto")
        levelControl.GotoPage(name);
    else if (words[0] == "wait" && float.TryParse(name, out float seconds))
        frames = seconds * 60;
    else
    {
        Console.WriteLine("Unknown command: " + line);
        // An unknown command, or a wait whose number does not parse, runs no frame and prints no
        // state line.
        continue;
    }

    // A fractional count rounds up; for example, "wait 0.51" gives 30.6, so frames 0 to 30 run, 31
    // in all. "wait 0" runs none.
    for (int i = 0; i < frames; i++)
        Application.RunFrame(1 / 60f);
    foreach (GameObject o in GameObject.all)
        if (o.activeSelf)
        {
            Text text = o.GetComponent<Text>();
            Image image = o.GetComponent<Image>();
            Console.Write(o.name);
            if (text != null)
                Console.Write("=\"" + text.text + "\"");
            if (image != null)
                Console.Write("=" + image.fillAmount.ToString("0.##"));
            Console.Write(" ");
        }
    Console.WriteLine();
}
