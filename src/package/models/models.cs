/*
 * Declares four package model classes, each with no members.
 */
namespace draterex.connect.package.models
{
    public class Package
    {
    }

    public class PackageLocal
    {
    }

    public class PackageRemote
    {
    }

    public class PackagesSyncResult
    {
    }
}
