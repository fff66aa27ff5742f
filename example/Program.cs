// Plays the engine's part: builds the first scene's ad manager, opens the level list screen with
// its inspector fields wired as the scene would, then passes each tap read from standard input on
// to the scripts and prints the screen's state.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

new GameObject("ShowAdmob").AddComponent<ShowAdmob>();
var list = new GameObject("ListLevel").AddComponent<OnEnableListLevel>();
list.ScrollViewLevel = new GameObject("ScrollViewLevel");
list.btnback = new GameObject("btnback").AddComponent<Button>();
list.btnshop = new GameObject("btnshop").AddComponent<Button>();
list.btnruby = new GameObject("btnruby").AddComponent<Button>();
list.ruby = new GameObject("ruby");
list.boostereffect = new[] { new GameObject("booster0"), new GameObject("booster1") };

string line;
while ((line = Console.ReadLine()) != null)
{
    var word = line.Split(' ');
    switch (word[0])
    {
        case "disable": OnEnableListLevel.instance.DisableListLevel(); break;
        case "ruby": OnEnableListLevel.instance.effectRuby(); break;
        case "booster": OnEnableListLevel.instance.effectFooster(int.Parse(word[1])); break;
        case "video":
            var onSuccess = new UnityEvent();
            onSuccess.AddListener(() => Console.WriteLine("reward granted"));
            ShowAdmob.Instance.ShowAd(onSuccess);
            break;
        case "inter": ShowAdmob.Instance.ShowInterstitial(); break;
        case "settime": ShowAdmob.Instance.settimeshowad(float.Parse(word[1], CultureInfo.InvariantCulture)); break;
        case "hide": ShowAdmob.Instance.hideBanner(); break;
        case "show": ShowAdmob.Instance.showBanner(); break;
        default: Console.WriteLine("unknown command: " + line); continue;
    }
    Console.WriteLine($"scroll view active: {list.ScrollViewLevel.activeSelf}; interactable: back {list.btnback.interactable}, shop {list.btnshop.interactable}, ruby {list.btnruby.interactable}; scale: ruby {list.ruby.transform.localScale}, boosters {list.boostereffect[0].transform.localScale} {list.boostereffect[1].transform.localScale}");
}
