namespace Program.Properties {
    
    // Mono zapisuje ustawienie, którego nie ustawiono, jako pustą wartość, odczytywaną potem w ustawieniu DateTime lub Color
    // jako MinValue lub Empty (w tekście jako puste): każda taka wartość przypisana sobie samej przed zapisem zapisuje się naprawdę.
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
