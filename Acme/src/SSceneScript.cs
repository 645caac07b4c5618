using TalreRia;

/// <summary>
/// SScene: the splash scene. Its splash page is placed in the scene under PagesRoot and runs by
/// itself; this script makes the scene the current one, whose PagesRoot the next pages go under.
/// </summary>
public class SSceneScript : SceneBaseScript {
}
