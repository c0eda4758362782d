/*
 * Base class for NUnit tests that need a live project. SetUp starts the server once if it is not
 * running, creates or reuses a client support fake, and creates a new project through it. It then
 * registers snap-in assemblies, reads the project and its world view, and attaches a trace
 * listener that writes to standard error. TearDown undoes these steps and clears the initialized
 * flag, so the next SetUp builds a fresh project.
 */
using System;
using System.Diagnostics;
using Autofac;
using Microsoft.Extensions.DependencyInjection;
using NUnit.Framework;

using Brimeto.Sdk.ConfigurationInterfaces;
using Brimeto.Sdk.UI.Testing;
using Brimeto.Testing;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;

namespace Brimeto.Sdk.UI.Testing
{
  public abstract class TestBaseWithProject
  {
    /// <summary>
    /// Guards SetUp against running twice for the same test; TearDown resets it.
    /// </summary>
    private bool m_Initialized;

    // The project
    protected Project m_Project;

    // The World View
    protected WorldView m_WorldView;

    // The Client Support - can also hold a mock InputSettings
    protected ClientSupportFake m_ClientSupport;

    // Trace listener used to capture the output
    protected TraceListener m_TraceListener;

    private IDisposable m_Scheduler;

    /// <summary>
    /// Passed to ClientSupportFake when SetUp creates it; null unless a subclass overrides it.
    /// </summary>
    protected virtual Type[] TypesToLoad
    {
      get { return null; }
    }

    [SetUp]
    public virtual void SetUp()
    {
      // If this has been called before, we don't need to call it again
      if (m_Initialized)
      {
        return;
      }

      m_Initialized = true;

      // Initialize the Server
      if (Server.NotInitialized)
      {
        Server.Initialize(DelegatedStartup.Create(TestingEnvironment.ConfigureContainerWithRequiredServices,
          null, TestingEnvironment.Configure));
      }

      // A subclass may assign m_ClientSupport before SetUp to supply its own fake; otherwise one
      // is created here.
      if (m_ClientSupport == null)
      {
        m_ClientSupport = new ClientSupportFake(TypesToLoad);
      }

      // The project has to exist before assemblies are registered and before AssumedProject is
      // read, so these three steps must stay in this order.
      m_ClientSupport.InputSettingsFake.CreateNewProject();
      RegisterAssemblies();
      m_Project = m_ClientSupport.InputSettingsFake.AssumedProject as Project;

      m_Project.UserInfo.OfficeUserName = "NUnit";

      // The as-cast gives null if the view setup container is not a WorldView.
      m_WorldView = m_Project.GetMemberContainer(MandatoryContainers.ViewSetup) as WorldView;

      m_TraceListener = new TextWriterTraceListener(Console.Error);
      Trace.Listeners.Add(m_TraceListener);
    }

    [TearDown]
    public virtual void TearDown()
    {
      // Removed first, so teardown output is not written through the listener.
      Trace.Listeners.Remove(m_TraceListener);
      if (!Server.NotInitialized)
      {
        if (m_Project != null)
        {
          // Projects are closed before the server is disposed, and only if SetUp got far enough to
          // assign one.
          Server.TheServer.CloseAll();
        }
        Server.TheServer.Dispose();
      }
      if (m_ClientSupport != null)
      {
        // Disposed and set to null, so the next SetUp creates a new fake.
        m_ClientSupport.Dispose();
        m_ClientSupport = null;
      }

      if (m_Scheduler != null)
      {
        m_Scheduler.Dispose();
        m_Scheduler = null;
      }

      m_Initialized = false;
    }

    /// <summary>
    /// Registers the snap-in assemblies that contain Point, FileProperties and ResultBlock;
    /// subclasses may override to add more, and the call comes after the project is created.
    /// </summary>
    public virtual void RegisterAssemblies()
    {
      Server.TheServer.RegisterSnapInFromAssembly(typeof(Point).Assembly);
      Server.TheServer.RegisterSnapInFromAssembly(typeof(FileProperties).Assembly);
      Server.TheServer.RegisterSnapInFromAssembly(typeof(ResultBlock).Assembly);
    }
  }
}
