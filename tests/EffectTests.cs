// M15 cameras, M16 effects, M17 post-processing materials.
using System;
using StandIn;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds only the objects and components it needs, advances the host with Frame or Run,
/// and then checks positions, flags, text or object lifetimes. All but the unknown-shader test end
/// with NoExceptions.
/// </summary>
public class EffectTests : GameTest
{
    [Fact]
    public void TheCameraFollowsItsTarget()
    {
        CameraaFollow follow = Make<CameraaFollow>();
        follow.target.position = new Vector3(10, 0, 0);
        Play();
        Host.Run(1f);
        // After 1 s the camera must be within 0.01 of the target, and again after the target jumps
        // to (-4, 2, 0).
        Assert.True((follow.transform.position - new Vector3(10, 0, 0)).magnitude < 0.01f);

        follow.target.position = new Vector3(-4, 2, 0);
        Host.Run(1f);
        Assert.True((follow.transform.position - new Vector3(-4, 2, 0)).magnitude < 0.01f);
        NoExceptions();
    }

    [Fact]
    public void TheCameraShakesWhileItsStaticsSaySoAndComesBack()
    {
        CameraShake shake = Make<CameraShake>();
        Vector3 rest = new Vector3(1, 2, -10);
        shake.camTransform.localPosition = rest;
        // With shakeAmount 0.5, one frame must move the camera off rest by at least some amount
        // but by no more than 0.5.
        CameraShake.shakeAmount = 0.5f;
        Play();
        Host.Frame();
        Vector3 shaken = shake.camTransform.localPosition;
        Assert.NotEqual(rest, shaken);
        Assert.True((rest - shaken).magnitude <= 0.5f);

        // No duration is set here, so whatever shakeDuration holds at Play must run out within 0.4
        // s, leaving the camera exactly at rest and the duration at 0.
        Host.Run(0.4f);
        Assert.Equal(rest, shake.camTransform.localPosition);
        Assert.Equal(0f, CameraShake.shakeDuration);
        NoExceptions();
    }

    [Fact]
    public void ABombInTheCameraTriggerMovesTheCamera()
    {
        CamAnim cam = Trigger<CamAnim>(new Vector3(5, 0, 0));
        GameObject bomb = Obj("bomb", "Bomb1");
        bomb.AddComponent<Rigidbody>();
        bomb.AddComponent<BoxCollider>();
        Play();
        Host.Frame();
        // Before the bomb enters the trigger, the animator bool moveCam must still be false.
        Assert.False(cam.anim.GetBool("moveCam"));

        MoveBombTo(cam);
        Assert.True(cam.anim.GetBool("moveCam"));
        NoExceptions();
    }

    [Fact]
    public void TheFPSDisplayShowsTheFrameRate()
    {
        GameObject label = Obj("fps");
        label.AddComponent<Text>();
        label.AddComponent<FPSDisplay>();
        Host.Run(0.6f);
        // After 0.6 s of host frames, the label must read exactly 60 fps.
        Assert.Equal("60 fps", label.GetComponent<Text>().text);
        NoExceptions();
    }

    [Fact]
    public void DecalsAndEffectsAreDestroyedAfterTheirTime()
    {
        DecalDestroyer decal = Add<DecalDestroyer>();
        decal.lifeTime = 1f;
        destroyMe effect = Add<destroyMe>();
        effect.deathtimer = 2f;
        // The decal has a 1 s life, so it must be alive at 0.9 s and gone at 1.1 s; the 2 s effect
        // must be alive at 1.1 s and gone by 2.1 s.
        Host.Run(0.9f);
        Assert.True(decal != null);
        Host.Run(0.2f);
        Assert.True(decal == null);
        Assert.True(effect != null);
        Host.Run(1f);
        Assert.True(effect == null);
        NoExceptions();
    }

    [Fact]
    public void ParticlesHittingAFirePutItOut()
    {
        GameObject hose = Obj("hose");
        ParticleSystem water = hose.AddComponent<ParticleSystem>();
        hose.AddComponent<ParticleCollision>();
        GameObject fire = Obj("fire");
        ParticleSystem flames = fire.AddComponent<ParticleSystem>();
        fire.AddComponent<ExtinguishableFire>();
        Collider wall = Obj("wall").AddComponent<BoxCollider>();
        Host.Frame();

        // A hit on a plain wall leaves the flames playing; only a hit on a collider on the fire's
        // own object stops them.
        Host.ParticleHit(water, wall);
        Assert.True(flames.isPlaying);
        Host.ParticleHit(water, fire.AddComponent<BoxCollider>());
        Assert.False(flames.isPlaying);
        NoExceptions();
    }

    [Fact]
    public void TheMaterialFactoryKeepsOneMaterialPerShaderUntilDisposed()
    {
        Host.Shader("Hidden/Post FX/Bloom");
        Host.Shader("Hidden/Post FX/Grain");
        MaterialFactory factory = new MaterialFactory();
        Material bloom = factory.Get("Hidden/Post FX/Bloom");
        Assert.Equal("PostFX - Bloom", bloom.name);
        // Asking twice for one shader must give the same Material, while a second shader must give
        // a different one.
        Assert.Same(bloom, factory.Get("Hidden/Post FX/Bloom"));
        Material grain = factory.Get("Hidden/Post FX/Grain");
        Assert.NotSame(bloom, grain);

        factory.Dispose();
        Host.Frame();
        // After Dispose and one frame both materials are destroyed, and a later Get must build a
        // fresh Material.
        Assert.True(bloom == null && grain == null);
        Material again = factory.Get("Hidden/Post FX/Bloom");
        Assert.True(again != null);
        Assert.NotSame(bloom, again);
        NoExceptions();
    }

    [Fact]
    public void TheMaterialFactoryRefusesAnUnknownShader()
    {
        // The shader name was never registered with Host.Shader, so Get must throw
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => new MaterialFactory().Get("Hidden/Post FX/Missing"));
    }
}
