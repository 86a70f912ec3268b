namespace ElviTec.Core.ResourceFiles {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class TabLabels {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TabLabels() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElviTec.Core.ResourceFiles.TabLabels", typeof(TabLabels).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AgentInfo {
            get {
                return ResourceManager.GetString("AgentInfo", resourceCulture);
            }
        }
        
        public static string CheckList {
            get {
                return ResourceManager.GetString("CheckList", resourceCulture);
            }
        }
        
        public static string ClassInformaiton {
            get {
                return ResourceManager.GetString("ClassInformaiton", resourceCulture);
            }
        }

        public static string ClassParticipants {
            get {
                return ResourceManager.GetString("ClassParticipants", resourceCulture);
            }
        }

        public static string CompanyInfo {
            get {
                return ResourceManager.GetString("CompanyInfo", resourceCulture);
            }
        }

        public static string CompletionInfo {
            get {
                return ResourceManager.GetString("CompletionInfo", resourceCulture);
            }
        }

        public static string DataEntryConstants {
            get {
                return ResourceManager.GetString("DataEntryConstants", resourceCulture);
            }
        }

        public static string EmergencyContactDriversLicense {
            get {
                return ResourceManager.GetString("EmergencyContactDriversLicense", resourceCulture);
            }
        }
        
        public static string EmployeeInfo {
            get {
                return ResourceManager.GetString("EmployeeInfo", resourceCulture);
            }
        }
        
        public static string EmployeeStatement {
            get {
                return ResourceManager.GetString("EmployeeStatement", resourceCulture);
            }
        }

        public static string EmployeeTables {
            get {
                return ResourceManager.GetString("EmployeeTables", resourceCulture);
            }
        }

        public static string Forms {
            get {
                return ResourceManager.GetString("Forms", resourceCulture);
            }
        }
        
        public static string GeneralInfo {
            get {
                return ResourceManager.GetString("GeneralInfo", resourceCulture);
            }
        }
        
        public static string GroupInformation {
            get {
                return ResourceManager.GetString("GroupInformation", resourceCulture);
            }
        }
        
        public static string IncidentDescription {
            get {
                return ResourceManager.GetString("IncidentDescription", resourceCulture);
            }
        }
        
        public static string IncidentLocation {
            get {
                return ResourceManager.GetString("IncidentLocation", resourceCulture);
            }
        }

        public static string IncidentModule {
            get {
                return ResourceManager.GetString("IncidentModule", resourceCulture);
            }
        }

        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }

        public static string InjuredEmployees {
            get {
                return ResourceManager.GetString("InjuredEmployees", resourceCulture);
            }
        }

        public static string InjuryInfo {
            get {
                return ResourceManager.GetString("InjuryInfo", resourceCulture);
            }
        }

        public static string InspectionInfo {
            get {
                return ResourceManager.GetString("InspectionInfo", resourceCulture);
            }
        }

        public static string InspectionModule {
            get {
                return ResourceManager.GetString("InspectionModule", resourceCulture);
            }
        }

        public static string InsuranceCompany {
            get {
                return ResourceManager.GetString("InsuranceCompany", resourceCulture);
            }
        }

        public static string InvestigationTeam {
            get {
                return ResourceManager.GetString("InvestigationTeam", resourceCulture);
            }
        }

        public static string MasterTableReports {
            get {
                return ResourceManager.GetString("MasterTableReports", resourceCulture);
            }
        }

        public static string MasterTables {
            get {
                return ResourceManager.GetString("MasterTables", resourceCulture);
            }
        }

        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }

        public static string PDFFiles {
            get {
                return ResourceManager.GetString("PDFFiles", resourceCulture);
            }
        }

        public static string Pictures {
            get {
                return ResourceManager.GetString("Pictures", resourceCulture);
            }
        }

        public static string RatesPhoneNumbers {
            get {
                return ResourceManager.GetString("RatesPhoneNumbers", resourceCulture);
            }
        }

        public static string Recommendations {
            get {
                return ResourceManager.GetString("Recommendations", resourceCulture);
            }
        }

        public static string Reminders {
            get {
                return ResourceManager.GetString("Reminders", resourceCulture);
            }
        }

        public static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }

        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }

        public static string TrainingHistory {
            get {
                return ResourceManager.GetString("TrainingHistory", resourceCulture);
            }
        }

        public static string TrainingModule {
            get {
                return ResourceManager.GetString("TrainingModule", resourceCulture);
            }
        }

        public static string Utilities {
            get {
                return ResourceManager.GetString("Utilities", resourceCulture);
            }
        }

        public static string UtilityReports {
            get {
                return ResourceManager.GetString("UtilityReports", resourceCulture);
            }
        }

        public static string WitnessStatements {
            get {
                return ResourceManager.GetString("WitnessStatements", resourceCulture);
            }
        }
        
        public static string WorkInfo {
            get {
                return ResourceManager.GetString("WorkInfo", resourceCulture);
            }
        }
    }
}
