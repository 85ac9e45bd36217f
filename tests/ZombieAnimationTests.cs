/*
 * Checks ZombieAnimationHandler against an Animator added after the handler, with one step run
 * before any call. Attack sets its bool and a StateTransition of 5. Die sets StateTransition 2,
 * and later requests such as Walk are ignored. setMotion(0.05) sets Translate to 1.5, thirty times
 * its argument.
 */
using UnityEngine;
using Xunit;
using State = ZombieAnimationHandler.AnimState;

public class ZombieAnimationTests
{
    [Fact]
    public void PlayAnimationSetsTriggerAndTransition_DieIsFinal_SetMotionSetsTranslate()
    {
        EngineHost.Reset();
        ZombieAnimationHandler handler = TestHost.Add<ZombieAnimationHandler>("Zombie");
        Animator animator = handler.gameObject.AddComponent<Animator>();
        EngineHost.Step();

        handler.playAnimation(State.Attack, WrapMode.Once);
        Assert.True(animator.GetBool("Attack"));
        Assert.Equal(5, animator.GetInteger("StateTransition"));

        handler.playAnimation(State.Die, WrapMode.Once);
        handler.playAnimation(State.Walk, WrapMode.Loop);
        Assert.Equal(State.Die, handler.currAnim);
        Assert.Equal(2, animator.GetInteger("StateTransition"));
        Assert.False(animator.GetBool("Walk"));

        handler.setMotion(0.05f);
        Assert.Equal(1.5f, animator.GetFloat("Translate"), 4);
    }
}
