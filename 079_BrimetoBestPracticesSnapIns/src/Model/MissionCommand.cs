using JetBrains.Annotations;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Guid = System.Guid;

namespace Brimeto.BestPractices.SnapIns.Model
{
	/// <summary>
	/// Represents a command that is part of a <see cref="Mission" />
	/// This class is a base class that does not perform any operation
	/// See <see cref="DriveCommand" /> and <see cref="LandCommand" />, <see cref="TakeoffCommand" />, and
	/// <see cref="WaypointCommand" /> for the different modes of operation.
	/// </summary>
	[PersistentObject]
	[System.Runtime.InteropServices.Guid("33FE1028-51BF-4070-9B65-B54DC2213AE1")]
	public class MissionCommand : IMissionCommand
	{
		private readonly PersistentObjectOwner<Mission> m_Mission = new PersistentObjectOwner<Mission>();
		private Guid     m_Uuid                                   = Guid.NewGuid();

		/// <summary>
		/// Gets the position of this paricular command in the mission.
		/// A position of 0 indicates the command is not in any mission
		/// </summary>
		public int Index => ((m_Mission.GetSnapIn() == null) ? 0 : (m_Mission.GetSnapIn().IndexOf(this) + 1));

		#region IPersistentObject Implementation

		/// <summary />
		public virtual void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source,
			IQueryMerge                                  queryClient)
		{
			ReadBody(concordance, this.GetOwner().GetTransactionCollector(), source);
		}

		/// <summary />
		public virtual void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
			ICreationInformation                       creationSupport)
		{
		}

		/// <summary />
		public virtual void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
			IPersistentComponentSource                  source)
		{
			m_Uuid = new Guid(source.GetString("UUID"));
		}

		/// <summary />
		public virtual void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
		{
			sink.AddValue("UUID", m_Uuid.ToString());
		}

		#endregion

		#region IMissionCommand Implementation

		/// <summary />
		public Guid Id => m_Uuid;

		#endregion

		#region IOwnedObject Implementation

		/// <summary />
		public virtual void SetOwner(IPersistentSnapIn owner)
		{
			m_Mission.SetOwner(owner);
		}

		/// <summary />
		public IPersistentSnapIn GetOwner()
		{
			return m_Mission.GetOwner();
		}

		/// <summary />
		public virtual void ClearOwner()
		{
			m_Mission.ClearOwner();
		}

		#endregion

		#region IPersistState Implementation

		/// <summary />
		public virtual void Message(NotificationMessage Msg, [CanBeNull] object obj)
		{
		}

		#endregion

		#region IDependentObject Members

		/// <summary />
		public virtual void RecordDependencies(IDuplicatorInternals duplicator)
		{
		}

		#endregion
	}
}
