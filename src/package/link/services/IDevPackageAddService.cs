using draterex.connect.package.models;
using draterex.connect.packages.services;
using System;
using System.ComponentModel.Composition;

namespace draterex.connect.package.link.services
{
    //Implements<IDevPackageAddService> through inheritance
    [InheritedExport]
    public interface IDevPackageAddService
    {
        /// <summary>
        /// Raised when a dev package has added an addin.
        /// </summary>
        event EventHandler OnAddinAdded;

        ///jsonFilePath - package json file
        /// <returns>Successfully added - dev-package, addin was created</returns>
        PackageLocal AddDevPackage(string jsonFilePath);
    }
}
