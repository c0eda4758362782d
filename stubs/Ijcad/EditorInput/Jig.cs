// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.Jig: base of drag previews.
namespace Itjp.Ijcad.EditorInput
{
    public abstract class Jig
    {
        protected abstract SamplerStatus Sampler(JigPrompts prompts);

        internal SamplerStatus RunSampler(JigPrompts prompts) => Sampler(prompts);

        /// <summary>Draws or updates the preview once the sampler accepted an input.</summary>
        internal abstract void Show();
    }
}
