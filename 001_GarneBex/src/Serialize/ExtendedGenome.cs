/*
 * A list of chromosomes that raises events when items are added, inserted or removed through its
 * own methods. The modifying methods are declared with new, so calls made through a
 * List<Chromosome<T>> reference reach the base methods and raise no events. AddRange routes every
 * item through Add, so per-item events fire before the batch events. Event arguments carry a
 * separate ExtendedGenome holding the affected chromosomes.
 */
using System;
using System.Collections.Generic;
namespace GarneBex.Serialize
{
    [System.Serializable]
    public class ExtendedGenome<T> : List<Chromosome<T>>
    {	
		// "declare" event 
		public delegate void ExtendedGenomeHandler(object sender, ExtendedGenomeArgs e);

        /// <summary>
        /// Raised after every change. Its sender is the affected chromosome, array or genome, not
        /// this list.
        /// </summary>
        public event EventHandler OnItemsChanged;
		public event ExtendedGenomeHandler OnItemAdd;
        /// <summary>
        /// Raised once per AddRange call, after the per-item events.
        /// </summary>
        public event ExtendedGenomeHandler OnItemsAdd;
        public event ExtendedGenomeHandler OnItemRemove;

        #region Constructor

        public ExtendedGenome()
        {
        }

        /// <summary>
        /// Constructors fill the list through AddRange before anyone can subscribe, so no events
        /// fire here.
        /// </summary>
        public ExtendedGenome(ExtendedGenome<T> value)
        {
            AddRange(value);
        }

        public ExtendedGenome(Chromosome<T>[] value)
        {
            AddRange(value);
        }

        #endregion

        #region Base Method

        /// <summary>
        /// Reads and writes the base list directly; replacing an item raises no event.
        /// </summary>
        public Chromosome<T> this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Returns Count after the add, one more than the new item's zero-based index; adding to an
        /// empty list returns 1.
        /// </summary>
        public new int Add(Chromosome<T> value)
        {
            base.Add(value);

            int _LastIDx = this.Count;
            if (OnItemAdd != null)
            {
                OnItemAdd(this, new ExtendedGenomeArgs(value));
            }
            if (OnItemsChanged != null)
            {
                OnItemsChanged(value, EventArgs.Empty);
            }
            return _LastIDx;
        }

        /// <summary>
        /// Each item raises OnItemAdd and OnItemsChanged through Add; then OnItemsAdd and
        /// OnItemsChanged fire once more for the whole array.
        /// </summary>
        public void AddRange(Chromosome<T>[] value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                Add(value[i]);
            }
            if (OnItemsAdd != null)
            {
                OnItemsAdd(this, new ExtendedGenomeArgs(value));
            }
            if (OnItemsChanged != null)
            {
                OnItemsChanged(value, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same event sequence as the array overload, reading items through this type's indexer.
        /// </summary>
        public void AddRange(ExtendedGenome<T> value)
        {
            for (int i = 0; i < value.Count; i++)
            {
                Add(value[i]);
            }
            if (OnItemsAdd != null)
            {
                OnItemsAdd(this, new ExtendedGenomeArgs(value));
            }
            if (OnItemsChanged != null)
            {
                OnItemsChanged(value, EventArgs.Empty);
            }
        }

        public new bool Contains(Chromosome<T> value)
        {
            return base.Contains(value);
        }

        public new void CopyTo(Chromosome<T>[] array, int index)
        {
            base.CopyTo(array, index);
        }

        //returns the zero-based index of the first occurrence of a value in the List
        public new int IndexOf(Chromosome<T> value)
        {
            return base.IndexOf(value);
        }

        /// <summary>
        /// Raises the same events as Add, but returns nothing.
        /// </summary>
        public new void Insert(int index, Chromosome<T> value)
        {
            base.Insert(index, value);
            if (OnItemAdd != null)
            {
                OnItemAdd(this, new ExtendedGenomeArgs(value));
            }
            if (OnItemsChanged != null)
            {
                OnItemsChanged(value, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The events fire even when the item was not in the list, since base.Remove's result is
        /// not checked.
        /// </summary>
        public new void Remove(Chromosome<T> value)
        {
            base.Remove(value);
            if (OnItemRemove != null)
            {
                OnItemRemove(this, new ExtendedGenomeArgs(value));
            }
            if (OnItemsChanged != null)
            {
                OnItemsChanged(value, EventArgs.Empty);
            }
        }

        #endregion

		/// <summary>
		/// Event data whose constructors copy the given chromosomes into a new ExtendedGenome,
		/// built through that genome's own Add and AddRange.
		/// </summary>
		public class ExtendedGenomeArgs : EventArgs {
			private ExtendedGenome<T> genome;

			/// <summary>
			/// Starts with an empty genome, so every other constructor chains here before adding.
			/// </summary>
			public ExtendedGenomeArgs() {
				genome = new ExtendedGenome<T>();
			}
			public ExtendedGenomeArgs(Chromosome<T> genome) : this() {
				this.genome.Add(genome);
			}
			public ExtendedGenomeArgs(ExtendedGenome<T> genome) : this() {
				this.genome.AddRange(genome);
			}
			public ExtendedGenomeArgs(Chromosome<T>[] genome) : this() {
				this.genome.AddRange(genome);
			}

			public ExtendedGenome<T> ExtendedGenome {
				get { return genome; }
				set { genome = value; }
			}
		}

    }
}
