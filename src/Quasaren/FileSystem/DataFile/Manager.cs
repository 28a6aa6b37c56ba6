/*
 * Abstract cursor over items of type T; derived classes move the shared pos with Next and Prev and
 * read it with Current.
 */
using System;

namespace Quasaren.FileSystem.DataFile
{
    public abstract class Manager<T>
    {
        protected DateTime timestamp;
        protected int pos;
        public abstract T Next();
        public abstract T Prev();
        public abstract T Current();
        public abstract T Find(DateTime dt);
        
        public virtual DateTime TimeStamp { get => timestamp; }
    }
}
