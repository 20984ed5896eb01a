/*
 * Checks effect helper components on hand-built objects after loading Main_Menu, stepping frames
 * with Run: self-removal of holders, pop-ups and finished particle objects, the one-frame emission
 * hold of the thread fix, the light flicker range and the Unlock message.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class EffectsTests : StandIn
{
    [Fact]
    public void EffectsAndPopUpsRemoveThemselvesWhenDone()
    {
        Load("Main_Menu");
        var holder = new GameObject("Holder");
        holder.AddComponent<CFX_AutodestructWhenNoChildren>();
        var child = new GameObject("Child");
        child.transform.parent = holder.transform;
        var popup = new GameObject("10score(Clone)");
        popup.AddComponent<autodel>();
        var fx = new GameObject("Fx");
        fx.AddComponent<CFX_AutoDestructShuriken>();
        var kept = new GameObject("Kept");
        kept.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
        Run(9);
        Assert.True(holder && popup && fx && kept.activeSelf);

        // Losing its only child and the stopping of both systems are what let the next run remove
        // holder and fx; kept has OnlyDeactivate set, so it must stay but end inactive.
        Object.Destroy(child);
        fx.GetComponent<ParticleSystem>().Stop();
        kept.GetComponent<ParticleSystem>().Stop();
        Run(6);
        Assert.False(holder || popup || fx);
        Assert.True(kept);
        Assert.False(kept.activeSelf);
    }

    [Fact]
    public void ShurikenThreadFixHoldsEmissionOneFrameThenPlaysEverySystem()
    {
        Load("Main_Menu");
        var fx = new GameObject("Fx");
        fx.SetActive(false);
        var system = fx.AddComponent<ParticleSystem>();
        var sparks = new GameObject("Sparks").AddComponent<ParticleSystem>();
        sparks.transform.parent = fx.transform;
        system.Stop();
        fx.AddComponent<CFX_ShurikenThreadFix>();
        fx.SetActive(true);
        // IsAlive(false) checks each system alone, so the child must be replayed too, because Stop
        // on the root also stopped it.
        Assert.False(system.enableEmission || sparks.enableEmission);
        Run(1);
        Assert.True(system.enableEmission && sparks.enableEmission);
        Assert.True(system.IsAlive(false) && sparks.IsAlive(false));
    }

    [Fact]
    public void LightFlickersBetweenItsIntensityAndThatPlusAddIntensity()
    {
        Load("Main_Menu");
        var flash = new GameObject("Flash");
        flash.SetActive(false);
        var light = flash.AddComponent<Light>();
        light.intensity = 2;
        flash.AddComponent<CFX_LightFlicker>();
        flash.SetActive(true);
        var seen = new HashSet<float>();
        for (int i = 0; i < 10; i++)
        {
            Run(1);
            // With a base intensity of 2, every sample must lie between 2 and 3, and the ten
            // one-step samples must give more than one value, so the light really changes.
            Assert.InRange(light.intensity, 2, 3);
            seen.Add(light.intensity);
        }
        Assert.True(seen.Count > 1);
    }

    [Fact]
    public void InspectorUnlockClearsLocked()
    {
        Load("Main_Menu");
        var help = new GameObject().AddComponent<CFX_InspectorHelp>();
        help.Locked = true;
        help.gameObject.SendMessage("Unlock", null);
        Assert.False(help.Locked);
    }
}
