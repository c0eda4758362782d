using System;

namespace GARTEBEX.Imaging
{
    public partial class CDMTrainableCrackFilterWrapper
    {
        /// <summary>
        /// Loads a trained filter from its file.
        /// </summary>
        public unsafe void Load(string path)
        {
            var error = (CDMErr)Module1.TrainableCrackFilterLoad(m_pImpl, path);
            GC.KeepAlive(this);
            if (error != CDMErr.CDMErr_OK)
            {
                throw new InvalidOperationException("Cannot load the crack filter " + path + ": " + error);
            }
        }

        /// <summary>
        /// The number of image channels the filter was trained on.
        /// </summary>
        public unsafe int Channels()
        {
            int result = Module1.TrainableCrackFilterChannels(m_pImpl);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Classifies each crack on the images; results gets one entry for each crack, in order.
        /// </summary>
        public unsafe void Filter(SVImage[] images, CDMCrackMeasurementsWrapper[] cracks, ref CDMTrainableCrackFilterResultWrapper[] results)
        {
            // Each image and each crack must be non-null, since their native pointers are taken
            // without checks.
            var nativeImages = new GARTEBEX.CDM.Image*[images.Length];
            for (int i = 0; i < images.Length; i++)
            {
                nativeImages[i] = (GARTEBEX.CDM.Image*)images[i].Native;
            }
            var nativeCracks = new GARTEBEX.CDM.Crack*[cracks.Length];
            // results is replaced with fresh wrappers, one per crack, before the call. It stays
            // replaced even if the filter then fails and throws.
            results = new CDMTrainableCrackFilterResultWrapper[cracks.Length];
            var nativeResults = new GARTEBEX.CDM.TrainableCrackFilterResult*[cracks.Length];
            for (int i = 0; i < cracks.Length; i++)
            {
                nativeCracks[i] = (GARTEBEX.CDM.Crack*)cracks[i].Native;
                results[i] = new CDMTrainableCrackFilterResultWrapper();
                // The engine writes each result into its wrapper's native block, at the same index
                // as its crack.
                nativeResults[i] = (GARTEBEX.CDM.TrainableCrackFilterResult*)results[i].Native;
            }
            CDMErr error;
            // The three pointer arrays are pinned only for the duration of the call.
            fixed (GARTEBEX.CDM.Image** imagePointers = nativeImages)
            fixed (GARTEBEX.CDM.Crack** crackPointers = nativeCracks)
            fixed (GARTEBEX.CDM.TrainableCrackFilterResult** resultPointers = nativeResults)
            {
                error = (CDMErr)Module1.TrainableCrackFilterFilter(m_pImpl, imagePointers, nativeImages.Length, crackPointers, nativeCracks.Length, resultPointers);
            }
            // These keep the image, crack and filter wrappers alive until the engine has returned,
            // so no finalizer frees a block it is reading.
            GC.KeepAlive(images);
            GC.KeepAlive(cracks);
            GC.KeepAlive(this);
            if (error != CDMErr.CDMErr_OK)
            {
                throw new InvalidOperationException("The crack filter failed: " + error);
            }
        }
    }
}
