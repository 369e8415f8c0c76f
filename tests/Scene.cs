using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's scene is static, as Unity's is: tests that drive it run one at a time.
[CollectionDefinition("scene", DisableParallelization = true)]
public class SceneCollection
{
}
