/*
 * Runs the level-list screen: on wake it sets the banner flag, shows a banner ad and stores itself
 * in a static field, after which it can hide the level list and lock its buttons, or pulse the
 * ruby or a booster object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OnEnableListLevel : MonoBehaviour
{
    public static OnEnableListLevel instance;
    public GameObject ScrollViewLevel;
    public Button btnback;
    public Button btnshop;
    public Button btnruby;
    public GameObject[] TabContent;
    public GameObject[] boostereffect;
    public GameObject ruby;

    void Awake()
    {
        GlobalVariable.regionshowbanneradmob = true;
        ShowAdmob.Instance.showBanner();
        // Each Awake overwrites this, so the most recently awakened copy wins.
        instance = this;
    }

    public void DisableListLevel()
    {
        if (ScrollViewLevel != null)
        {
            ScrollViewLevel.SetActive(false);
        }

        if (btnback != null)
        {
            btnback.interactable = false;
        }

        if (btnshop != null)
        {
            btnshop.interactable = false;
        }

        if (btnruby != null)
        {
            btnruby.interactable = false;
        }
    }

    public void effectRuby()
    {
        StartCoroutine(effect(ruby));
    }

    public void effectFooster(int i)
    {
        // An index outside boostereffect throws when the array is read.
        StartCoroutine(effect(boostereffect[i]));
    }

    IEnumerator effect(GameObject g)
    {
        iTween.ScaleTo(g, iTween.Hash("scale", new Vector3(1.3f, 1.3f, 1.3f), "time", .2f, "ignoretimescale", true));//Increase the size in 0.2f seconds
        // Real-time waiting and ignoretimescale keep the 0.4-second pulse running even with
        // Time.timeScale at zero.
        yield return new WaitForSecondsRealtime(0.2f);
        iTween.ScaleTo(g, iTween.Hash("scale", Vector3.one, "time", .2f, "ignoretimescale", true));//Decrease the size in 0.2f seconds
    }
}
