/*
 * Declares an empty SuppressUnmanagedCodeSecurityAttribute marker in System.Security.
 */
using System;

namespace System.Security
{
    class SuppressUnmanagedCodeSecurityAttribute : Attribute
    {
    }
}
