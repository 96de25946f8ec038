using System;
namespace lornelix.Plugins.Display
{
   /// <summary>
   /// Mutable pair with value equality over both members; usable as a dictionary key only while
   /// neither member changes.
   /// </summary>
   public class Tuple<T1, T2> : IEquatable<Tuple<T1, T2>>
   {
      T1 _First;
      T2 _Second;

      public Tuple()
      {
      }

      public Tuple(T1 first, T2 second)
      {
         _First = first;
         _Second = second;
      }

      public T1 First
      {
         get { return _First; }
         set { _First = value; }
      }

      public T2 Second
      {
         get { return _Second; }
         set { _Second = value; }
      }

      public bool Equals(Tuple<T1, T2> other)
      {
         // Null members are equal to null members only; a null other is not equal.
         return !ReferenceEquals(other, null) && object.Equals(this._First, other._First) && object.Equals(this._Second, other._Second);
      }


      public override bool Equals(object obj)
      {
         return obj is Tuple<T1, T2> && this.Equals((Tuple<T1, T2>)obj);
      }


      public override int GetHashCode()
      {
         // XOR makes (a, b) and (b, a) hash alike, and any pair with equal members hashes to zero.
         // A null member hashes as zero.
         return (this._First == null ? 0 : this._First.GetHashCode()) ^ (this._Second == null ? 0 : this._Second.GetHashCode());
      }

   }

}
