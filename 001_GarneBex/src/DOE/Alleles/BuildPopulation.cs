/*
 * Delegate shape that receives parameters and project settings and returns nothing, so it acts
 * only through side effects.
 */
using Utilities.SolnoLorCollections;
using GarneBex.GUI;
using GarneBex.Interface;

namespace GarneBex.DOE.Alleles
{
	public delegate void GenotypeBuilderMethod<T>(SolnoLorList<IParameter<T>> parameters, ProjectParameter<int> ProjParam);
}
