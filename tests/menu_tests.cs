using UnityEngine;
using Xunit;

// The scripts share static state (the loaded scene, the player registry), so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class menu_tests
{
    [Fact]
    public void menu_buttons_load_their_build_indices()
    {
        Main_sch menu = new GameObject().AddComponent<Main_sch>();
        menu.single();
        Assert.Equal(4, Application.loadedLevel);
        menu.multi();
        Assert.Equal(1, Application.loadedLevel);
        menu.manuel_multi();
        Assert.Equal(3, Application.loadedLevel);
        menu.main_men();
        Assert.Equal(0, Application.loadedLevel);
    }
}
