/*
 * Options read by BBProductAppControl; a null EndSettings leaves the welcome object in place.
 */
using System;

namespace Talmenix.Product
{
    public class BBProductWelcomeSceneOptions
    {
        public EndWelcomeSettingsSelfDestroy EndSettings;

        /// <summary>
        /// 欢迎场景初始化完成后调用
        /// </summary>
        public Action AfterWelcomeSceneInit;
    }
}
