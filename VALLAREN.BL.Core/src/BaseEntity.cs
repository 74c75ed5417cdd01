/*
 * Base for entities with an integer Id and a Country string, compared and hashed by Id.
 */
using System;

namespace VALLAREN.BL.Core
{
	public class BaseEntity
	{     
		public virtual int Id
		{
			get;
			set;
		}
        
		public virtual string Country
		{
			get;
			set;
		}

		public bool Equals(BaseEntity other)
		{
			if (other == null)
			{
				return false;
			}

			return ReferenceEquals(this, other) || other.Id.Equals(Id);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			var other = obj as BaseEntity;
			// Unless it is the same reference, obj must be exactly BaseEntity, not a subclass, and
			// have an equal Id and Country.
			return ReferenceEquals(this, obj) || (
				obj.GetType() == typeof(BaseEntity) &&
				Equals((BaseEntity)obj) &&
				other.Id == Id &&
				other.Country == Country);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}
	}
}
