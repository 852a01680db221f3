/*
 * Backs CommonServiceLocator with a System.Composition CompositionHost; the static Host must be
 * set before any lookup, and both single and all-instance requests go straight to it.
 */
using Infrastructure.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using Telerik.Windows.Controls;

namespace MDC2000
{
    public class Mef2ServiceLocator : CommonServiceLocator.ServiceLocatorImplBase
    {
        public static CompositionHost Host;
        protected override object DoGetInstance(Type serviceType, string key)
        {
            return Host.GetExport(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return Host.GetExports(serviceType);
        }
    }
}
