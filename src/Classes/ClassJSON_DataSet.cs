/*
 * Plain data holders with public auto-properties and no logic: an outer object pairs one Identity
 * record with six integer lists, and Identity groups an equipment number, two dates, three version
 * numbers, a serial number and a product code.
 */
using System;
using System.Collections.Generic;

namespace pelveRel.Classes
{
    public class ClassJSON_DataSet
    {
        public Identity Identity { get; set; }
        /// <summary>
        /// No property is initialized, so the lists and Identity stay null until assigned.
        /// </summary>
        public IList<int> dtCMD01_02 { get; set; }
        public IList<int> dtCMD11_21 { get; set; }
        public IList<int> dtCMD12_22 { get; set; }
        public IList<int> dtCMD13_23 { get; set; }
        public IList<int> dtCMD14_24 { get; set; }
        public IList<int> dtCMD15_25 { get; set; }

    }
    public class Identity
    {
        public int EquipmentNumber {  get; set; }
        public DateTime CalibrationDate {  get; set; }
        public DateTime EmissionDate {  get; set; }
        public double HardwareVersion { get; set; }
        public double FirmwareVersion {  get; set; }
        public double SoftwareVersion {  get; set; }
        public long SerialNumber {  get; set; }
        public string ProductCode {  get; set; }
    }
}
