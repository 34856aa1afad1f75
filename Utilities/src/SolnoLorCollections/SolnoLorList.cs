/*
 * The list that carries the design parameters through GarneBex. Indexer and RemoveAt count from
 * 0, as List<T> does, while AddAt takes a 1-based position: AddAt(item, 1) puts the item first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Utilities.SolnoLorCollections
{
    /// <summary>
    /// Lista di oggetti con inserimento per posizione (a partire da 1).
    /// </summary>
    /// <typeparam name="T">Tipo degli elementi della lista</typeparam>
    [Serializable]
    public class SolnoLorList<T> : IEnumerable<T>
    {
        /// <summary>
        /// Campo relativo agli elementi della lista
        /// </summary>
        protected internal List<T> items;

        /// <summary>
        /// Crea una lista vuota.
        /// </summary>
        public SolnoLorList()
        {
            this.items = new List<T>();
        }

        /// <summary>
        /// Copy constructor: the new list holds the same items, so adding or removing on either
        /// list leaves the other intact.
        /// </summary>
        /// <param name="list">Lista da copiare</param>
        public SolnoLorList(SolnoLorList<T> list)
        {
            this.items = new List<T>(list.items);
        }

        /// <summary>
        /// Numero di elementi della lista
        /// </summary>
        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// Elemento alla posizione index (a partire da 0).
        /// </summary>
        public T this[int index]
        {
            get { return this.items[index]; }
            set { this.items[index] = value; }
        }

        /// <summary>
        /// Aggiunge un elemento in coda.
        /// </summary>
        public void Add(T item)
        {
            this.items.Add(item);
        }

        /// <summary>
        /// Inserisce un elemento alla posizione position, contata a partire da 1.
        /// </summary>
        /// <param name="item">Elemento da inserire</param>
        /// <param name="position">Posizione (1 = primo elemento, Count + 1 = in coda)</param>
        public void AddAt(T item, int position)
        {
            this.items.Insert(position - 1, item);
        }

        /// <summary>
        /// Rimuove l'elemento alla posizione index (a partire da 0).
        /// </summary>
        public void RemoveAt(int index)
        {
            this.items.RemoveAt(index);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
