using UnityEngine;
using Xunit;

// The scripts share static state (the loaded scene, the player registry), so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class menu_tests
{
    [Fact]
    public void menu_buttons_load_their_build_indices()
    {
        start.load(0);
        start.click("single");
        Assert.Equal(4, Application.loadedLevel);
        start.click("multi");
        Assert.Equal(1, Application.loadedLevel);
        start.click("manuel_multi");
        Assert.Equal(3, Application.loadedLevel);
        start.click("main_men");
        Assert.Equal(0, Application.loadedLevel);
    }
}
