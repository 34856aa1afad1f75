/*
 * Fills the allowed-value list of each variable integer parameter from its boundary settings. Only
 * BoundaryType.LowerBoundStepAndNOElem builds values: it starts at the lower bound, adds Step
 * repeatedly to make NumberOfElements values, and sets UpperBound to the last one. NoBoundary
 * parameters are skipped. The other boundary types throw SolnoLorNotImplementedException, and
 * unknown ones throw SolnoLorException.
 */
using System;
using Utilities.SolnoLorCollections;
using GarneBex.Interface;
using GarneBex.Exception;
using GarneBex.Enum;

namespace GarneBex.DOE.Alleles
{
    [Serializable]
    public sealed class ConstrainedIntGenotypeBuilder : GenotypeBuilderAlgorithm<int>
    {
        public ConstrainedIntGenotypeBuilder(string label)
            : base(label) { }

        public override void SetGenotype(SolnoLorList<IParameter<int>> parameters, GUI.ProjectParameter<int> ProjParam)
        {
            // The list is sorted first through the first parameter's Sort, so it must not be
            // empty.
            parameters[0].Sort(parameters, ProjParam);
            for (int iPar = 0; iPar < parameters.Count; iPar++)
            {
                if (parameters[iPar].IsItVariable == true)
                {
                    int founded = 0, step = 0, final = 0;

                    switch (parameters[iPar].Boundary)
                    {
                        case BoundaryType.NoBoundary:
                            break;

                        case BoundaryType.LowerAndUpperWithStep:
                            throw new SolnoLorNotImplementedException(GetType().ToString(), "SetGenotype", "BoundaryType.LowerAndUpperWithStep");

                        case BoundaryType.LowerBoundStepAndNOElem:

                            // Values is appended to, not cleared, so existing entries stay ahead
                            // of the new ones.
                            founded = parameters[iPar].LowerBound;
                            step = parameters[iPar].Step;
                            // Example: LowerBound 10, Step 5, NumberOfElements 4 gives final 25
                            // and values 10, 15, 20, 25, with UpperBound set to 25.
                            final = founded + step * (parameters[iPar].NumberOfElements - 1);

                            parameters[iPar].Values.Add(founded);

                            // Adds the inner values only; the last value is added separately
                            // below, which is why the loop stops at NumberOfElements - 1.
                            for (int i = 1; i < parameters[iPar].NumberOfElements - 1; i++)
                            {
                                founded += step;
                                parameters[iPar].Values.Add(founded);
                            }

                            // With one element, final equals LowerBound, so only the lower bound
                            // is stored and UpperBound stays unchanged.
                            if (final != parameters[iPar].LowerBound)
                            {
                                parameters[iPar].Values.Add(final);
                                parameters[iPar].UpperBound = final;
                            }

                            break;

                        case BoundaryType.LowerAndUpperAndNOElem:
                            throw new SolnoLorNotImplementedException(GetType().ToString(), "SetGenotype", "BoundaryType.LowerAndUpperAndNOElem");

                        case BoundaryType.UserList:
                            throw new SolnoLorNotImplementedException(GetType().ToString(), "SetGenotype", "BoundaryType.UserList");

                        default:
                            throw new SolnoLorException(ErrIDException.Generic, GetType().ToString(), "SetGenotype", "Error! Bad Argument");
                    }
                }
            }

        }
    }
}
