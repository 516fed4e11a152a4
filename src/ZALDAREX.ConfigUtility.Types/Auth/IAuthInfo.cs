/*
 * Internal contract for an object that creates, holds and repopulates an encrypted pin string.
 */
using System;

namespace ZALDAREX.ConfigUtility.Types
{
    internal interface IAuthInfo
    {
        void CreateEncrypetedPin();
        String EncrytedPin { get; set; }
        void RepolulatePin();
    }
}
