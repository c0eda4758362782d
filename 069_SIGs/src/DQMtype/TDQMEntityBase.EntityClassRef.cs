using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMtype
{
	public abstract partial class TDQMEntityBase
	{
		/// <summary>
		/// Class reference of the entity classes. Each entity class answers its own GUID, the one
		/// the runtime gives its type, so two entities share a GUID only when they are of the
		/// same class.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class EntityClassRef : ClassReference
		{
			public static EntityClassRef EntityInstance = new EntityClassRef();

			public EntityClassRef()
			{
				FInstanceTypeHandle = typeof(TDQMEntityBase).TypeHandle;
			}

			public virtual Guid GUID()
			{
				return InstanceType.GUID;
			}
		}
	}
}
