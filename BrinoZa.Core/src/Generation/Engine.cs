/*
 * Base class for bridge generators that fixes the order of a run and leaves each step to a
 * subclass. Generate checks EvaluateExecution, fills in girder trackers if they are absent and
 * reports the descriptor's Count. It stores the road part and descriptor, then calls
 * PreProcessing, the superstructure and substructure steps, and PostProcessing in turn.
 * SubStructureInstance and SuperStructureInstance read through BridgeInstance, so they fail until
 * it is set.
 */
using System;
using System.Windows.Media.Media3D;

namespace BrinoZa.Core.Generation
{
    public abstract class Engine<T> : IEngine<T> where T : BridgeDescriptor
    {
        public Context GenerationContext { get; private set; }
        public RoadPart RoadPartInstance { get; set; }
        public T BridgeInstance { get; set; }
        public abstract bool EvaluateExecution();

        public SubStructureDescriptor SubStructureInstance
        {
            get { return BridgeInstance.SubStructure; }
            set { BridgeInstance.SubStructure = value; }
        }

        public SuperStructureDescriptor SuperStructureInstance
        {
            get { return BridgeInstance.SuperStructure; }
            set { BridgeInstance.SuperStructure = value; }
        }

        /// <summary>
        /// Nothing runs unless EvaluateExecution returns true; every exception reaches the caller.
        /// </summary>
        public void Generate(RoadPart roadPart, T descriptor, Point3D center, Action<int> totalAction, Action<string> incrementAction)
        {
            try
            {
                if (EvaluateExecution())
                {
                    // Requires descriptor and its SubStructure to be non-null; trackers that
                    // already exist are kept.
                    if (descriptor.SubStructure.GirderTrakers == null)
                    {
                        descriptor.SubStructure.InitTrackers();
                    }

                    // A null totalAction skips the total; incrementAction is only passed on to the
                    // two generation steps.
                    if (totalAction != null)
                    {
                        totalAction.Invoke(descriptor.Count);
                    }

                    // These are stored before PreProcessing, so subclass steps can read them from
                    // the properties as well as from the parameters.
                    RoadPartInstance = roadPart;
                    BridgeInstance = descriptor;
                    PreProcessing();

                    // Superstructure runs before substructure; if either throws, the rest and
                    // PostProcessing are skipped and the exception reaches the caller.
                    try
                    {
                        GenerateSuperStructure(roadPart, descriptor, center, incrementAction);
                        GenerateSubStructure(roadPart, descriptor, incrementAction);
                    }
                    catch
                    {
                        throw;
                    }

                    PostProcessing(descriptor);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Static in a generic class, so each closed type such as Engine&lt;X&gt; holds its own
        /// value. The default π/40 is 4.5 degrees, or 80 steps per full turn.
        /// </summary>
        static double _angleStep = Math.PI / 40;

        public static double AngleStep
        {
            get { return Engine<T>._angleStep; }
            set { Engine<T>._angleStep = value; }
        }

        protected abstract void GenerateSuperStructure(RoadPart roadPart, T descriptor, Point3D center,
            Action<string> incrementAction);

        protected abstract void GenerateSubStructure(RoadPart roadPart, T descriptor, Action<string> incrementAction);
        protected abstract void PreProcessing();
        protected abstract void PostProcessing(T descriptor = null);

        /// <summary>
        /// Calls made through IEngine run the same sequence with no progress callbacks.
        /// </summary>
        void IEngine<T>.Generate(RoadPart roadPart, T descriptor, Point3D center)
        {
            Generate(roadPart, descriptor, center, null, null);
        }
    }
}
