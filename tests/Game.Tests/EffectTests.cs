/*
 * Drives effect and animation components through fixed engine steps with TestKit.Steps, then
 * checks what each component leaves behind: destroyed objects, shared or new materials, texture
 * offsets, active flags and console output. Every test starts with Host.Reset, so objects from
 * earlier tests can't affect it.
 */
using System;
using System.IO;
using GalvaTra;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EffectTests
    {
        [Fact]
        public void DelayedDestroyersGiveTheirObjectsBackAfterTheirDelays()
        {
            Host.Reset();
            GameObject timed = new GameObject("timed", typeof(DelayedDestroy));
            GameObject burst = new GameObject("burst");
            ParticleSystem spark = new GameObject("spark", typeof(ParticleSystem), typeof(Renderer)).GetComponent<ParticleSystem>();
            spark.transform.SetParent(burst.transform);
            spark.duration = 1;
            spark.startLifetime = 0.5f;
            // The burst's longest particle lasts its system's duration plus its start lifetime, 1
            // + 0.5 = 1.5 s.
            spark.Play();
            // With no pool to take them back, ResourceManager destroys them: the burst after its
            // longest particle (1 s + 0.5 s), the timed one after 2.5 s.
            burst.AddComponent<ParticleDelayedDestroy>();
            // With steps of 0.1 s, as these checks imply, each check falls on one side of a
            // deadline: 1.3 s < 1.5 s < 1.7 s for the burst, and 2.3 s < 2.5 s < 2.7 s for the
            // timed object.
            TestKit.Steps(13);
            // While it waits, the burst's system has been set not to loop, and its renderer stays
            // enabled.
            Assert.True(burst != null && !spark.loop && spark.GetComponent<Renderer>().enabled);
            TestKit.Steps(4);
            Assert.True(burst == null && timed != null);
            TestKit.Steps(6);
            Assert.True(timed != null);
            TestKit.Steps(4);
            Assert.True(timed == null);
        }

        [Fact]
        public void CannonMaterialsAreSharedByPathAndColours()
        {
            Host.Reset();
            // GetCannonMaterial keys its cache on the path and the two colours. The same path and
            // colours give back the same Material; a new colour or a new path gives a new one.
            MaterialManager materials = UnityAllSceneSingleton<MaterialManager>.Create();
            Material red = materials.GetCannonMaterial("cannon", new CannonMaterial(Color.red, Color.black, new Material((Shader)null)));
            Assert.Same(red, materials.GetCannonMaterial("cannon", new CannonMaterial(Color.red, Color.black, new Material((Shader)null))));
            Material blue = materials.GetCannonMaterial("cannon", new CannonMaterial(Color.blue, Color.black, new Material((Shader)null)));
            Assert.NotSame(red, blue);
            // Black leaves a mask colour unset.
            Assert.Equal(("cannon---1", true, false), (blue.name, blue.HasProperty("_MaskColor"), blue.HasProperty("_MaskColor2")));
            Assert.NotSame(red, materials.GetCannonMaterial("tower", new CannonMaterial(Color.red, Color.black, new Material((Shader)null))));
        }

        [Fact]
        public void DelayShowHidesThenShowsAfterItsDelay()
        {
            Host.Reset();
            var go = new GameObject("fx");
            // DelayShow deactivates its object at once and reactivates it after 0.5 s: it is still
            // off after 5 steps and on again after 7.
            go.AddComponent<DelayShow>().delayTime = 0.5f;
            TestKit.Steps(5);
            Assert.False(go.activeSelf);
            TestKit.Steps(2);
            Assert.True(go.activeSelf);
        }

        [Fact]
        public void AutoDestructRemovesOnlyFinishedSystems()
        {
            Host.Reset();
            var once = new GameObject("once");
            // Adding CFX_AutoDestructShuriken also brings a ParticleSystem, which the next line
            // fetches.
            once.AddComponent<CFX_AutoDestructShuriken>();
            ParticleSystem ps = once.GetComponent<ParticleSystem>();
            ps.duration = 1;
            ps.startLifetime = 0.5f;
            once.AddComponent<ParticleAndAnimation>();
            var looping = new GameObject("loop");
            // The looping object keeps its system's defaults and is played with PlayLoop below.
            // The test expects it never to be removed.
            looping.AddComponent<CFX_AutoDestructShuriken>();
            looping.AddComponent<ParticleAndAnimation>();
            // A copy of an effect prefab plays by itself, its system playing on awake.
            var prefab = new GameObject("prefab");
            // The prefab is inactive, so its copy only wakes when activated, and that starts its
            // one-shot system.
            prefab.SetActive(false);
            ParticleSystem burst = prefab.AddComponent<CFX_AutoDestructShuriken>().GetComponent<ParticleSystem>();
            (burst.loop, burst.duration, burst.startLifetime) = (false, 1, 0.5f);
            GameObject spawned = UnityEngine.Object.Instantiate(prefab);
            spawned.SetActive(true);
            TestKit.Steps(1);
            looping.GetComponent<ParticleAndAnimation>().PlayLoop();
            // After 14 steps the 1.5 s systems are still running. Host.Run then keeps stepping,
            // with 10 as its limit and 0.1 as the step, until both objects are destroyed. The
            // looping object survives 30 more steps after that.
            TestKit.Steps(13);
            Assert.True(once != null && spawned != null);
            Assert.True(Host.Run(() => once == null && spawned == null, 10, 0.1f));
            TestKit.Steps(30);
            Assert.True(looping != null);
        }

        [Fact]
        public void WaterAndShadowOffsetsFollowTime()
        {
            Host.Reset();
            var shared = new Material((Shader)null);
            shared.SetTextureOffset("_BumpMap1", Vector2.zero);
            shared.SetTextureOffset("_DistortionMap", Vector2.zero);
            var water = new GameObject("water");
            water.AddComponent<Renderer>().sharedMaterial = shared;
            var wa = water.AddComponent<WaterAnimation>();
            wa.bumpMap1Speed = new Vector2(1, 2);
            wa.distortSpeed = new Vector2(5, 1);
            var shadow = new GameObject("shadow");
            shadow.AddComponent<Renderer>().sharedMaterial = shared;
            shadow.AddComponent<ShadowAnimation>().bumpMap1Speed = new Vector2(0.5f, 0);
            // Both components give their renderer its own material. Offsets are therefore read
            // from each renderer's material, while the shared material stays at zero.
            TestKit.Steps(10);
            Material w = water.GetComponent<Renderer>().sharedMaterial, s = shadow.GetComponent<Renderer>().sharedMaterial;
            Assert.Equal(0.1f, w.GetTextureOffset("_BumpMap1").x, 4);
            Assert.Equal(0.2f, w.GetTextureOffset("_BumpMap1").y, 4);
            Assert.Equal(new Vector2(0, 0.1f), w.GetTextureOffset("_DistortionMap"));
            Assert.False(w.HasProperty("_Texture1"));
            Assert.Equal(0.05f, s.GetTextureOffset("_BumpMap1").x, 4);
            Assert.Equal(Vector2.zero, shared.GetTextureOffset("_BumpMap1"));
        }

        [Fact]
        public void DebugInfoDropsMessagesBelowItsLevel()
        {
            Host.Reset();
            DebugInfo info = UnityAllSceneSingleton<DebugInfo>.Create();
            info.SetLogLevel(DebugInfo.LogLevel.Warining);
            // DebugInfo writes to the console, so Console.Out is swapped for a StringWriter. The
            // finally restores it even if a log call throws.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                info.Log("normal");
                info.Log("warn", DebugInfo.LogLevel.Warining);
                info.Log("bad", DebugInfo.LogLevel.Error);
            }
            finally
            {
                Console.SetOut(console);
            }
            // At level Warining, the plain message is dropped. The warning and the error come out
            // with their prefixes, one per line.
            Assert.Equal("Warning: warn|Error: bad", string.Join("|", output.ToString().Trim().Split(Environment.NewLine)));
        }
    }
}
