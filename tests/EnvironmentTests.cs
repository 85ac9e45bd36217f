/*
 * Registers two scenes, one with an object tagged as the environment locator and one without. It
 * loads each and takes one step so the EnvironmentManager can place itself. The manager is
 * expected to sit exactly on the locator's position, or at (0, -1000, 0) when the scene has no
 * locator.
 */
using UnityEngine;
using Xunit;

public class EnvironmentTests
{
    [Fact]
    public void MovesToTheTaggedLocatorOnLoad_ElseParksBelowTheWorld()
    {
        EngineHost.Reset();
        EnvironmentManager environment = null;
        EngineHost.RegisterScene("WithLocator", () =>
        {
            environment = TestHost.Add<EnvironmentManager>("Environment");
            GameObject locator = new GameObject("Locator") { tag = Constants.T_ENV_LOCATOR };
            locator.transform.position = new Vector3(5, 2, -3);
        });
        EngineHost.RegisterScene("Bare", () => environment = TestHost.Add<EnvironmentManager>("Environment"));

        Application.LoadLevel("WithLocator");
        EngineHost.Step();
        Assert.Equal(new Vector3(5, 2, -3), environment.transform.position);

        Application.LoadLevel("Bare");
        EngineHost.Step();
        Assert.Equal(new Vector3(0, -1000, 0), environment.transform.position);
    }
}
