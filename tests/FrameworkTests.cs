using System;
using System.Globalization;
using System.Reflection;
using DallaVo.Ui;
using Template;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void GameTextComesBeforeTemplateTextThenTheKey()
        {
            // No table holds the invariant culture's code, so both fall back to English.
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            TemplateDataManager manager = new TemplateDataManager();
            manager.Initialise();

            Assert.Equal("Swipe left or right to steer!", manager.ConvertLocalisationText("loc_game_ftue_toast"));
            Assert.Equal("Template only", manager.ConvertLocalisationText("loc_template_only"));
            Assert.Equal("loc_missing", manager.ConvertLocalisationText("loc_missing"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SplashSelectorKeepsOnlyThisPlatformsSplash(bool withMatchingLink)
        {
            Host.Clear();
            Type linkType = typeof(PlatformSplashSelector).GetNestedType("PlatformSplashObjectLink", BindingFlags.NonPublic);
            RuntimePlatform otherPlatform = Application.platform == RuntimePlatform.Android ? RuntimePlatform.IPhonePlayer : RuntimePlatform.Android;
            GameObject matched = new GameObject("Matched");
            GameObject other = new GameObject("Other");
            GameObject fallback = new GameObject("Default");

            Array links = Array.CreateInstance(linkType, withMatchingLink ? 2 : 1);
            links.SetValue(CreateLink(linkType, otherPlatform, other), 0);
            if (withMatchingLink)
            {
                links.SetValue(CreateLink(linkType, Application.platform, matched), 1);
            }

            Host.Load(() =>
            {
                PlatformSplashSelector selector = new GameObject("Splash").AddComponent<PlatformSplashSelector>();
                Host.SetField(selector, "platformSplashObjectLinks", links);
                Host.SetField(selector, "defaultSplashObject", fallback);
            });

            Assert.False(other.activeSelf);
            Assert.True(matched.activeSelf);
            Assert.Equal(!withMatchingLink, fallback.activeSelf);
        }

        private static object CreateLink(Type linkType, RuntimePlatform platform, GameObject splash)
        {
            object link = Activator.CreateInstance(linkType);
            linkType.GetField("runtimePlatform").SetValue(link, platform);
            linkType.GetField("splashObject").SetValue(link, splash);
            return link;
        }

        [Fact]
        public void ContinueDescriptionOverridesWithoutChangingTheSerializedValue()
        {
            Host.Clear();
            GameObject gameObject = new GameObject("Configuration");
            UiDataStorageNodeStringValue node = gameObject.AddComponent<UiDataStorageNodeStringValue>();
            UiConfigurationDataStorageAsset asset = gameObject.AddComponent<UiConfigurationDataStorageAsset>();
            Host.SetField(node, "value", "Serialized");
            Host.SetField(asset, "continueDescriptionParameterValue", node);

            Assert.Equal("Serialized", asset.ContinueDescriptionParameter);
            asset.ContinueDescriptionParameter = "Overridden";

            Assert.Equal("Overridden", asset.ContinueDescriptionParameter);
            FieldInfo serialized = typeof(UiDataStorageNodeValue<string>).GetField("value", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal("Serialized", serialized.GetValue(node));
        }
    }
}
