namespace Server
{
    public partial class RsAPI
    {
        /// <summary>
        /// EEPROM parameters that are read apart from the user settings; each id lies above every
        /// UserSettingEepromNames id.
        /// </summary>
        public enum EepromParameterId
            : int
        {
            API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP = 600
        }

        public string Get_eeprom_parameter(int parameter_id, int timeout)
        {
            return Send_request(timeout, (int) MiscellaneousType.eeprom_param_id_number,
                (int) MiscellaneousEepromParameterType.eeprom_param_number, parameter_id);
        }

        public string Get_eeprom_string(EepromStringId string_id, int timeout)
        {
            return Send_request(timeout, (int) MiscellaneousType.eeprom_param_id_number,
                (int) MiscellaneousEepromParameterType.eeprom_string_number, (int) string_id);
        }

        /// <summary>
        /// One sub-parameter of the mow_configuration or drive_configuration command.
        /// </summary>
        public string Get_configuration(MiscellaneousType configuration, int parameter_id, int timeout)
        {
            return Send_request(timeout, (int) configuration, parameter_id);
        }
    }
}
