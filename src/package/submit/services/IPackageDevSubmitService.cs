/*
 * Contract, exported to MEF through InheritedExport, for submitting an add-in identified by its
 * host and id, with the task yielding an int.
 */
using draterex.connect.package.models;
using draterex.connect.user.services;
using draterex.core.constants;
using draterex.core.services.logging;
using Newtonsoft.Json;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using draterex.utils.text;
using System.ComponentModel.Composition.Hosting;
using draterex.core;

namespace draterex.connect.package.submit.services
{
    //Implements<IPackageDevSubmitService> through inheritance
    [InheritedExport]
    interface IPackageDevSubmitService
    {
        Task<int> SubmitAddin(EnumHost addinHost, string addinId);
    }
}
