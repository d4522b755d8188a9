using System.Reflection;
using System.Security.Permissions;

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: SecurityPermission(SecurityAction.RequestMinimum, UnmanagedCode=true)]
