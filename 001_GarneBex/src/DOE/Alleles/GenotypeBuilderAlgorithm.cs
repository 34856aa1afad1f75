/*
 * Abstract base for algorithms that write a parameter list into the form an optimiser needs,
 * through SetGenotype. The constructor checks the label with ValidateLabel and throws a
 * SolnoLorException carrying the validator's message when the check fails. Every instance therefore
 * holds a non-null label.
 */
#region Namespaces

using System;
using System.Xml.Serialization;

using GarneBex.Interface;
using GarneBex.Enum;
using GarneBex.Exception;

using Utilities.SolnoLorCollections;

#endregion

namespace GarneBex.DOE.Alleles
{
    /// <summary>
    /// Classe pubblica/astratta che rappresenta gli algoritmi di riportino dalla struttura principale
    /// dei dati alla specifica forma richiesta dall'ooptimizzatore. Lo scopo di essa è anche quella di
    /// fissare a fine valutazione dell'intervallo di errore su un determinato parametro.
    /// </summary>
    [Serializable()]
    public abstract class GenotypeBuilderAlgorithm<T>
    {
        #region fields
        internal protected string label;
        /// <summary>
        /// This constructor never assigns it, so it stays null unless set elsewhere.
        /// </summary>
        internal protected System.Random generator;
        #endregion

        #region abstract functions
        /// <summary>
        /// Implemented by each derived builder; it receives the parameter list together with a
        /// ProjectParameter&lt;int&gt;.
        /// </summary>
        public abstract void SetGenotype(SolnoLorList<IParameter<T>> parameters, GarneBex.GUI.ProjectParameter<int> ProjParam);
        #endregion        

        #region constructor

        /// <summary>
        /// Costruisce l'algoritmo di costruzione del genotipo.
        /// </summary>
        /// <param name="label">label caratterizzante il genotipo.</param>
        public GenotypeBuilderAlgorithm(string label)
        {
            string message = string.Empty;
            if (!ValidateLabel(label, ref message))
                throw new SolnoLorException(ErrIDException.Generic, "label",
                    this.GetType().ToString(), message);
            this.label = label;
        }

        #endregion

        #region validate functions

        public static bool ValidateLabel(string label, ref string message)
        {
            // Only null is rejected, and message is written only in that case.
            if (label == null)
            {
                message = "La label caratterizzante il genotipo non deve esser nulla.";
                return false;
            }

            return true;
        }
        #endregion

    }
}
