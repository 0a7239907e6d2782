// The stage scenes stage_1 … stage_12: one builder with per-stage values.
namespace RogueRunner.Host
{
    public static partial class Scenes
    {
        static void Stage(int stage)
        {
        }
    }
}
