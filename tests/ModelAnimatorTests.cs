/*
 * Checks that ModelAnimatorScript.PlayAnimation sets the wrap mode on its Animation component and
 * makes the Run clip current. The component is handed over through a private field set by
 * reflection, and _Animation is expected to return it with Loop wrap mode.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ModelAnimatorTests
{
    [Fact]
    public void PlayAnimationSetsTheWrapModeAndCrossFades()
    {
        EngineHost.Reset();
        ModelAnimatorScript model = TestHost.Add<ModelAnimatorScript>("Model");
        Animation animation = model.gameObject.AddComponent<Animation>();
        // The scene sets the serialized private field.
        typeof(ModelAnimatorScript).GetField("animation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(model, animation);

        model.PlayAnimation(Constants.AlienAnims.RUN, WrapMode.Loop);

        Assert.Equal(WrapMode.Loop, model._Animation.wrapMode);
        Assert.Equal("Run", model._Animation.clip.name);
    }
}
