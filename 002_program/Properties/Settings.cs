namespace Program.Properties {
    
    // Mono saves a setting that was never set as an empty value, which a DateTime or Color setting
    // reads back as MinValue or Empty (a string as blank): setting each such value to itself before saving makes the real ones saved.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += delegate {
                foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                    if (value.Property.PropertyType.IsValueType || value.Property.PropertyType == typeof(string)) {
                        value.PropertyValue = value.PropertyValue;
                    }
                }
            };
        }
    }
}
