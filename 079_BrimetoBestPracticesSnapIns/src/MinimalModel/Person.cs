/*
 * Models a person with a first name, last name and birthdate as a persistent snap-in. Each setter
 * routes its change through BodyTransact with a callback that assigns the field. ReadBody and
 * WriteBody move the three values under fixed keys, storing the birthdate as its tick count.
 * Message raises Dirty on any notification, and only an IProjectSite is accepted as the site.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;
using PropertyChangedBodyTransact = Brimeto.Vce.Core.BodyTransact;

namespace Brimeto.BestPractices.SnapIns.MinimalModel;

[SnapIn]
[Guid("DD419AB2-B16D-4C18-9466-18AA5A1C58B4")]
public class Person : IPersistentSnapIn
{
    private string _firstName = string.Empty;
    private IProjectSite _site;
    /// <summary>
    /// DateTime.MinValue has zero ticks, so an unset birthdate is written and read back as 0.
    /// </summary>
    private DateTime _birthdate = DateTime.MinValue;

    /// <summary>
    /// Like _firstName, starts empty even though its setter rejects empty values.
    /// </summary>
    private string _lastName = string.Empty;

    public Person(uint serialNumber)
    {
        SerialNumber = serialNumber;
    }

    private Person()
    {
    }

    public string FirstName
    {
        get => _firstName;
        set
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException($"Empty string rejected", nameof(FirstName));

            //  set _firstName = value
            //  + make sure 'Dirty' becomes true
            //  + make sure any Model objects depending on the old _firstName are appropriately updated
            PropertyChangedBodyTransact.PropertyChanged(this, a => { _firstName = a; }, value, SendGraphicsChangedOptions.Rebuild);
        }
    }
    public string LastName
    {
        get => _lastName;
        set
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException($"Empty string rejected", nameof(LastName));

            PropertyChangedBodyTransact.PropertyChanged(this, a => { _lastName = a; }, value, SendGraphicsChangedOptions.Rebuild);
        }
    }

    public DateTime Birthdate
    {
        get => _birthdate;
        set
        {
            // Unlike the name setters, this accepts any DateTime, including MinValue.
            PropertyChangedBodyTransact.PropertyChanged(this, a => { _birthdate = a; }, value, SendGraphicsChangedOptions.Rebuild);
        }
    }

    #region IPersistentSnapIn Implementation

    public bool Dirty { get; private set; }

    public uint SerialNumber { get; private set; }

    public void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
    {
        BodyTransact.DeleteState(this, concordance, transactionManager);
    }

    public void Message(NotificationMessage Msg, object obj)
    {
        // Every notification reaches the shared branch and sets Dirty; nothing here clears it.
        switch (Msg)
        {
            case NotificationMessage.Modified:
            case NotificationMessage.Created:
            case NotificationMessage.ReplacedFrom:
            default:
                Dirty = true;
                break;
        }
    }

    public void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
    {
    }

    public void ReadBody(IConcordanceAccess concordance, Vce.Interfaces.Core.ITransactionCollector transactionManager, IPersistentComponentSource source)
    {
        // Fields are assigned directly, bypassing the setters, so values read here skip the
        // empty-name check.
        _firstName = source.GetString("FirstName");
        _lastName = source.GetString("LastName");
        // new DateTime(ticks) yields Kind Unspecified because Ticks carries no Kind, so a Utc or
        // Local birthdate comes back as Unspecified with the same ticks.
        _birthdate = new DateTime(source.GetInt64("Birthdate"));
    }

    public void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
    {
        sink.AddValue("FirstName", _firstName);
        sink.AddValue("LastName", _lastName);
        sink.AddValue("Birthdate", _birthdate.Ticks);
    }

    public void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
    {
        // A merge is handled as a full re-read of the source.
        ReadBody(concordance, this.GetTransactionCollector(), source);
    }

    #endregion

    #region IProjectEntity Implementation

    public object GetSite()
    {
        return _site;
    }

    public void SetSite(object site)
    {
        // A null site also fails this test and is refused.
        if (site is not IProjectSite)
            throw new SiteRefusedException("Person only supports ISiteSnapIn");
        _site = (IProjectSite)site;
    }

    public void ClearSite()
    {
        _site = null;
    }

    #endregion

}
