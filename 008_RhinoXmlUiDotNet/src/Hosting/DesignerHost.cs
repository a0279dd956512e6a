/*
 * Hosts components for a forms designer. Components it creates are added to this container in
 * design mode and named by an INameCreationService when one is registered. Lookups from the host
 * and from each site try the shared service container first, where the constructor registers the
 * host as IDesignerHost, and then the base Container. Transactions only count nesting and raise
 * their events; there are no designers and loading is never reported.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Hosting
{
  /// <summary>
  /// A designer host over a service container: it creates components in design mode, sited in its own container
  /// under names from the container's INameCreationService, and hands out the container's services. Components
  /// have no designers; the first component created is the root.
  /// </summary>
  class DesignerHost : Container, IDesignerHost
  {
    /// <summary>
    /// The shared container: services added or removed through this host go here, and every lookup
    /// tries it first.
    /// </summary>
    readonly IServiceContainer m_services;
    int m_transactions;

    public DesignerHost(IServiceContainer services)
    {
      m_services = services;
      // Registered so that code holding only the service container can reach the host.
      m_services.AddService(typeof(IDesignerHost), this);
    }

    class DesignerSite : ISite
    {
      readonly DesignerHost m_host;

      public DesignerSite(DesignerHost host, IComponent component, string name)
      {
        m_host = host;
        Component = component;
        Name = name;
      }

      public IComponent Component { get; }
      public IContainer Container { get { return m_host; } }
      public bool DesignMode { get { return true; } }
      public string Name { get; set; }
      /// <summary>
      /// A sited component reaches the same services as the host, including the shared container.
      /// </summary>
      public object GetService(Type serviceType) { return m_host.GetService(serviceType); }
    }

    protected override ISite CreateSite(IComponent component, string name)
    {
      return new DesignerSite(this, component, name);
    }

    protected override object GetService(Type service)
    {
      // A service in the shared container wins; the base Container answers the rest, such as
      // IContainer.
      return m_services.GetService(service) ?? base.GetService(service);
    }

    /// <summary>
    /// IDesignerHost inherits IServiceProvider through IServiceContainer; this exposes the
    /// protected lookup under that interface.
    /// </summary>
    object IServiceProvider.GetService(Type serviceType) { return GetService(serviceType); }

    #region IDesignerHost
    public IContainer Container { get { return this; } }
    public bool InTransaction { get { return m_transactions > 0; } }
    public bool Loading { get { return false; } }
    public IComponent RootComponent { get; private set; }
    public string RootComponentClassName { get { return RootComponent?.GetType().FullName; } }
    public string TransactionDescription { get; private set; }

    public event EventHandler Activated;
    public event EventHandler Deactivated;
    public event EventHandler LoadComplete;
    public event DesignerTransactionCloseEventHandler TransactionClosed;
    public event DesignerTransactionCloseEventHandler TransactionClosing;
    public event EventHandler TransactionOpened;
    public event EventHandler TransactionOpening;

    public void Activate()
    {
      Activated?.Invoke(this, EventArgs.Empty);
    }

    public IComponent CreateComponent(Type componentClass)
    {
      var nameService = (INameCreationService)GetService(typeof(INameCreationService));
      // Without a name service the component is added unnamed.
      return CreateComponent(componentClass, null == nameService ? null : nameService.CreateName(this, componentClass));
    }

    public IComponent CreateComponent(Type componentClass, string name)
    {
      var component = (IComponent)Activator.CreateInstance(componentClass);
      Add(component, name);
      // A component becomes the root only when no root exists, so after the root is removed the
      // next component created takes its place.
      if (null == RootComponent)
        RootComponent = component;
      return component;
    }

    public DesignerTransaction CreateTransaction()
    {
      return CreateTransaction(null);
    }

    public DesignerTransaction CreateTransaction(string description)
    {
      return new HostTransaction(this, description);
    }

    public void DestroyComponent(IComponent component)
    {
      // Removed first so the root is cleared and the component unsited before it is disposed.
      Remove(component);
      component.Dispose();
    }

    public IDesigner GetDesigner(IComponent component)
    {
      return null;
    }

    public Type GetType(string typeName)
    {
      var resolution = (ITypeResolutionService)GetService(typeof(ITypeResolutionService));
      // Falls back to Type.GetType when no ITypeResolutionService is registered.
      return null == resolution ? Type.GetType(typeName) : resolution.GetType(typeName);
    }
    #endregion

    /// <summary>Removing a created component from the container also forgets it as the root.</summary>
    public override void Remove(IComponent component)
    {
      base.Remove(component);
      if (RootComponent == component)
        RootComponent = null;
    }

    class HostTransaction : DesignerTransaction
    {
      readonly DesignerHost m_host;

      public HostTransaction(DesignerHost host, string description) : base(description)
      {
        m_host = host;
        // TransactionOpening fires before the count rises and TransactionOpened after; the newest
        // description replaces any earlier one.
        m_host.TransactionOpening?.Invoke(m_host, EventArgs.Empty);
        m_host.m_transactions++;
        m_host.TransactionDescription = description;
        m_host.TransactionOpened?.Invoke(m_host, EventArgs.Empty);
      }

      protected override void OnCancel() { Close(false); }

      protected override void OnCommit() { Close(true); }

      void Close(bool commit)
      {
        // lastTransaction is judged before the decrement. Example: with two nested transactions,
        // closing the inner one sees 2, passes false and keeps the description; closing the outer
        // one sees 1, passes true, and the count reaches 0, which clears the description.
        var e = new DesignerTransactionCloseEventArgs(commit, m_host.m_transactions == 1);
        m_host.TransactionClosing?.Invoke(m_host, e);
        m_host.m_transactions--;
        if (0 == m_host.m_transactions)
          m_host.TransactionDescription = null;
        m_host.TransactionClosed?.Invoke(m_host, e);
      }
    }

    #region IServiceContainer
    /// <summary>
    /// Forwarded so services added through the host land in the shared container that every lookup
    /// uses.
    /// </summary>
    public void AddService(Type serviceType, object serviceInstance) { m_services.AddService(serviceType, serviceInstance); }
    public void AddService(Type serviceType, object serviceInstance, bool promote) { m_services.AddService(serviceType, serviceInstance, promote); }
    public void AddService(Type serviceType, ServiceCreatorCallback callback) { m_services.AddService(serviceType, callback); }
    public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote) { m_services.AddService(serviceType, callback, promote); }
    public void RemoveService(Type serviceType) { m_services.RemoveService(serviceType); }
    public void RemoveService(Type serviceType, bool promote) { m_services.RemoveService(serviceType, promote); }
    #endregion
  }
}
