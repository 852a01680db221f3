/*
 * Turns a lone-worker service action into an SosAction that carries the caller's extra text. A
 * missing type number becomes 0 before the cast to SosActionType.
 */
namespace BusinessModules.SosModule.Helpers
{
    using BusinessModules.SosModule.Properties;
    using Proxies.ProxyServices.SOS.Objects;
    using System;
    using Infrastructure.Common.Interfaces.LW;
    using IprsHandler;

    public static class SosHelper
    {
        public static SosAction ActionsTypeToSosAction(this ActionsType action, string extraData)
        {
            var typeNum = action.TypeNum.HasValue ? action.TypeNum.Value : 0;
            var time = DateTime.Parse(action.Time.ToString());
            // By must parse as an unsigned decimal integer, or ulong.Parse throws and no action is
            // built.
            var userId = ulong.Parse(action.By);

            return new SosAction((SosActionType)typeNum, time, userId, extraData);
        }
    }
}
