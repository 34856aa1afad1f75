/*
 * Defines the library's exception type and a family of subclasses that each fix an error id and a
 * standard English message. Every instance records an ErrIDException id, the class and method that
 * raised it, a message and an optional description. These are kept in its own properties rather
 * than passed to System.Exception. ToString assembles them into one multi-line text, adding only
 * the parts that are non-empty.
 */
using System;
using GarneBex.Enum;
namespace GarneBex.Exception
{
    /// <summary>
    /// Eccezione di base di SolnoLorLib
    /// </summary>
    public class SolnoLorException : System.Exception
    {

        #region Memeber
        /// <summary>
        /// Declared as its own property, not an override, so it hides System.Exception.Message;
        /// code holding the object as System.Exception reads the base property instead.
        /// </summary>
        private string message;
        private ErrIDException iDErr;
        private string className;
        private string methodName;
        private string description;
        #endregion

        #region Costructor
        /// <summary>
        /// Full form: every field is given by the caller.
        /// </summary>
        public SolnoLorException(ErrIDException _IDErr, string _ClassName, string _MethodName,
                                      string _Message, string _Description)
        {
            IDErr = _IDErr;
            ClassName = _ClassName;
            MethodName = _MethodName;
            Message = _Message;
            Descritpion = _Description;
        }
        /// <summary>
        /// Leaves the description empty, so ToString omits the "Descrizione" line.
        /// </summary>
        public SolnoLorException(ErrIDException _IDErr, string _ClassName, string _MethodName,
                                      string _Message)
        {
            IDErr = _IDErr;
            ClassName = _ClassName;
            MethodName = _MethodName;
            Message = _Message;
            Descritpion = string.Empty;
        }
        /// <summary>
        /// Leaves message and description empty; the subclasses below use this form and then assign
        /// Message themselves.
        /// </summary>
        public SolnoLorException(ErrIDException _IDErr, string _ClassName, string _MethodName)
        {
            IDErr = _IDErr;
            ClassName = _ClassName;
            MethodName = _MethodName;
            Message = string.Empty;
            Descritpion = string.Empty;
        }
        #endregion 		

        #region Property
        public ErrIDException IDErr
        {
            get
            {
                return iDErr;
            }
            set
            {
                iDErr = value;
            }
        }
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        public string ClassName
        {
            get
            {
                return className;
            }
            set
            {
                className = value;
            }
        }

        public string MethodName
        {
            get
            {
                return methodName;
            }
            set
            {
                methodName = value;
            }
        }

        public string Descritpion
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Declared with new, so it runs only through a SolnoLorException-typed reference; calls
        /// through object or System.Exception reach the base ToString.
        /// </summary>
        public new string ToString()
        {
            string _strMsg;
            string _strClassMsg = string.Empty;
            string _strFuncMsg = string.Empty;
            string _strMessageMsg = string.Empty;
            string _strDescMsg = string.Empty;

            // The method name is printed only together with the class name; an empty ClassName
            // drops both lines.
            if (ClassName != string.Empty)
            {
                _strClassMsg = " Eccezione sollevata nella classe " + ClassName + "\n";
                _strFuncMsg = " nel metodo " + MethodName + ".\n";
            }

            if (Message != string.Empty)
            {
                _strMessageMsg = "Messaggio: " + this.Message + ".\n";
            }

            if (Descritpion != string.Empty)
            {
                _strDescMsg = "Descrizione " + this.Descritpion + ".\n";
            }

            // Example: id UnEqual, class "A", method "M", message "Unequal dimension error." gives
            // "ERR:UnEqual Eccezione sollevata nella classe A\n nel metodo M.\nMessaggio: Unequal
            // dimension error..\n".
            _strMsg = "ERR:" + string.Format("{0:000;ERROR}", this.IDErr.ToString()) + _strClassMsg
                              + _strFuncMsg + _strMessageMsg + _strDescMsg;

            return _strMsg;
        }
        #endregion
    }

    /// <summary>
    /// Raised for a dimension outside allowed bounds; id OutOfBoudary.
    /// </summary>
    public class SolnoLorOutOfBoundaryException : SolnoLorException
    {
        public SolnoLorOutOfBoundaryException(string ClassName, string MethodName)
            : base(ErrIDException.OutOfBoudary, ClassName, MethodName)
        {
            Message = "Out Of Boundary Dimension";
        }
    }

    /// <summary>
    /// Raised when two objects' dimensions differ; id UnEqual.
    /// </summary>
    public class SolnoLorUnequalDimensionException : SolnoLorException
    {
        public SolnoLorUnequalDimensionException(string ClassName, string MethodName)
            : base(ErrIDException.UnEqual, ClassName, MethodName)
        {
            Message = "Unequal dimension error.";
        }
    }

    /// <summary>
    /// The message names the object kind that has no implementation, for example a boundary type in
    /// ConstrainedIntGenotypeBuilder.
    /// </summary>
    public class SolnoLorNotImplementedException : SolnoLorException
    {
        public SolnoLorNotImplementedException(string ClassName, string MethodName, string ObjectName)
            : base(ErrIDException.NotImplemented, ClassName, MethodName)
        {
            Message = "Function not implemented for " + ObjectName + " object."; 
        }
    }

    /// <summary>
    /// Raised when an operation meets an empty object; id EmptyObject.
    /// </summary>
    public class SolnoLorEmptyObjectException : SolnoLorException
    {
        public SolnoLorEmptyObjectException(string ClassName, string MethodName)
            : base(ErrIDException.EmptyObject, ClassName, MethodName)
        {
            Message = "Try to operate with an empty object.";
        }
    }

    /// <summary>
    /// Carries ErrIDException.EmptyObject as its id.
    /// </summary>
    public class SolnoLorFileNotFoundException : SolnoLorException
    {
        public SolnoLorFileNotFoundException(string ClassName, string MethodName)
            : base(ErrIDException.EmptyObject, ClassName, MethodName)
        {
            Message = "File not found or dosen't exist!";
        }
    }

    /// <summary>
    /// Raised for numeric input that is wrong or not admissible, such as a wrong parent count in
    /// the crossovers.
    /// </summary>
    public class SolnoLorWrongDataNumException : SolnoLorException
    {
        public SolnoLorWrongDataNumException(string ClassName, string MethodName)
            : base(ErrIDException.WrongNumericData, ClassName, MethodName)
        {
            Message = "Wrong numeric data input, or not admissible.";
        }

        /// <summary>
        /// Same message, plus a caller-supplied description that ToString prints after it.
        /// </summary>
        public SolnoLorWrongDataNumException(string ClassName, string MethodName, string Description)
            : base(ErrIDException.WrongNumericData, ClassName, MethodName)
        {
            Message = "Wrong numeric data input, or not admissible.";
            Descritpion = Description;
        }
    }

    /// <summary>
    /// Raised for a design request that is wrong or incompatible; id WrongOrIncompatibleNormative.
    /// </summary>
    public class SolnoLorWrongOrIncompatibleNormative : SolnoLorException
    {
        public SolnoLorWrongOrIncompatibleNormative(string ClassName, string MethodName)
            : base(ErrIDException.WrongOrIncompatibleNormative, ClassName, MethodName)
        {
            Message = "Wrong or incompatible normative design request.";
        }
    }
    

}
