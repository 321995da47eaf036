namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each event stores its handlers in its own private field, and both accessors of an event
        /// must name that same field. If the add and remove of one event pointed at different
        /// fields, handlers could never be taken off. If two events shared a field, one request's
        /// completion would call the other's subscribers.
        /// </summary>
        public event GetObjectMessagesOnlyCompletedEventHandler GetObjectMessagesOnlyCompleted {
            add {
                // Delegate.Combine returns a plain Delegate, so the cast back to the handler type
                // is needed to store it. Combine with a null value returns the current list
                // unchanged. Combine onto a null field returns the value itself, which is how the
                // first subscriber gets stored.
                this.cnn =
                    ((GetObjectMessagesOnlyCompletedEventHandler)(System.Delegate.Combine(this.cnn, value)));
            }
            remove {
                // Delegate.Remove takes out only the last matching occurrence of the handler. A
                // handler added twice has to be removed twice before it stops being called.
                // Removing a handler that was never added leaves the field as it was. Removing the
                // only handler sets the field back to null.
                this.cnn =
                    ((GetObjectMessagesOnlyCompletedEventHandler)(System.Delegate.Remove(this.cnn, value)));
            }
        }
        
        /// <summary>
        /// Stored in cno. Same rules as GetObjectMessagesOnlyCompleted: adding the same handler
        /// twice makes it run twice per completion.
        /// </summary>
        public event GetObjectMessagesOnlyWihoutDistCompletedEventHandler GetObjectMessagesOnlyWihoutDistCompleted {
            add {
                this.cno =
                    ((GetObjectMessagesOnlyWihoutDistCompletedEventHandler)(System.Delegate.Combine(this.cno, value)));
            }
            remove {
                this.cno =
                    ((GetObjectMessagesOnlyWihoutDistCompletedEventHandler)(System.Delegate.Remove(this.cno, value)));
            }
        }
        
        /// <summary>
        /// Stored in cnp. The field stays null until the first handler is added.
        /// </summary>
        public event GetObjectBasicTrackCompletedEventHandler GetObjectBasicTrackCompleted {
            add {
                this.cnp =
                    ((GetObjectBasicTrackCompletedEventHandler)(System.Delegate.Combine(this.cnp, value)));
            }
            remove {
                this.cnp =
                    ((GetObjectBasicTrackCompletedEventHandler)(System.Delegate.Remove(this.cnp, value)));
            }
        }
        
        /// <summary>
        /// Stored in cnq, the handler list for geozone entry completions.
        /// </summary>
        public event GetGeoZoneEntriesCompletedEventHandler GetGeoZoneEntriesCompleted {
            add {
                this.cnq =
                    ((GetGeoZoneEntriesCompletedEventHandler)(System.Delegate.Combine(this.cnq, value)));
            }
            remove {
                this.cnq =
                    ((GetGeoZoneEntriesCompletedEventHandler)(System.Delegate.Remove(this.cnq, value)));
            }
        }
        
        /// <summary>
        /// Stored in cnr. The binary gzip track variant below keeps its own list in cns, so a
        /// handler on one is not called for the other.
        /// </summary>
        public event GetObjectTrackCompletedEventHandler GetObjectTrackCompleted {
            add {
                this.cnr =
                    ((GetObjectTrackCompletedEventHandler)(System.Delegate.Combine(this.cnr, value)));
            }
            remove {
                this.cnr =
                    ((GetObjectTrackCompletedEventHandler)(System.Delegate.Remove(this.cnr, value)));
            }
        }
        
        public event GetObjectTrackDataSetBinGZipCompletedEventHandler GetObjectTrackDataSetBinGZipCompleted {
            add {
                this.cns =
                    ((GetObjectTrackDataSetBinGZipCompletedEventHandler)(System.Delegate.Combine(this.cns, value)));
            }
            remove {
                this.cns =
                    ((GetObjectTrackDataSetBinGZipCompletedEventHandler)(System.Delegate.Remove(this.cns, value)));
            }
        }
        
        /// <summary>
        /// Stored in cnt. The length-and-fuel variant has a separate list in cnu, so subscribing
        /// here does not also subscribe to that one.
        /// </summary>
        public event GetTrackLengthCompletedEventHandler GetTrackLengthCompleted {
            add {
                this.cnt =
                    ((GetTrackLengthCompletedEventHandler)(System.Delegate.Combine(this.cnt, value)));
            }
            remove {
                this.cnt =
                    ((GetTrackLengthCompletedEventHandler)(System.Delegate.Remove(this.cnt, value)));
            }
        }
        
        public event GetTrackLengthAndFuelCompletedEventHandler GetTrackLengthAndFuelCompleted {
            add {
                this.cnu =
                    ((GetTrackLengthAndFuelCompletedEventHandler)(System.Delegate.Combine(this.cnu, value)));
            }
            remove {
                this.cnu =
                    ((GetTrackLengthAndFuelCompletedEventHandler)(System.Delegate.Remove(this.cnu, value)));
            }
        }
        
        /// <summary>
        /// Stored in cnv. The today and this-month distance events use separate fields, cnv and
        /// cnw.
        /// </summary>
        public event GetDrivenDistanceInfoTodayCompletedEventHandler GetDrivenDistanceInfoTodayCompleted {
            add {
                this.cnv =
                    ((GetDrivenDistanceInfoTodayCompletedEventHandler)(System.Delegate.Combine(this.cnv, value)));
            }
            remove {
                this.cnv =
                    ((GetDrivenDistanceInfoTodayCompletedEventHandler)(System.Delegate.Remove(this.cnv, value)));
            }
        }
        
        public event GetDrivenDistanceInfoThisMonthCompletedEventHandler GetDrivenDistanceInfoThisMonthCompleted {
            add {
                this.cnw =
                    ((GetDrivenDistanceInfoThisMonthCompletedEventHandler)(System.Delegate.Combine(this.cnw, value)));
            }
            remove {
                this.cnw =
                    ((GetDrivenDistanceInfoThisMonthCompletedEventHandler)(System.Delegate.Remove(this.cnw, value)));
            }
        }
        
        /// <summary>
        /// Stored in cnx, the handler list for reverse geocoding completions.
        /// </summary>
        public event GetRevGeoInfoCompletedEventHandler GetRevGeoInfoCompleted {
            add {
                this.cnx =
                    ((GetRevGeoInfoCompletedEventHandler)(System.Delegate.Combine(this.cnx, value)));
            }
            remove {
                this.cnx =
                    ((GetRevGeoInfoCompletedEventHandler)(System.Delegate.Remove(this.cnx, value)));
            }
        }
        
        /// <summary>
        /// Stored in cny, kept separate from the geozone entries list in cnq.
        /// </summary>
        public event GetGeozoneInfoCompletedEventHandler GetGeozoneInfoCompleted {
            add {
                this.cny =
                    ((GetGeozoneInfoCompletedEventHandler)(System.Delegate.Combine(this.cny, value)));
            }
            remove {
                this.cny =
                    ((GetGeozoneInfoCompletedEventHandler)(System.Delegate.Remove(this.cny, value)));
            }
        }
        
        /// <summary>
        /// Stored in cnz. The four last-message events each have their own field: cnz, coa, cob and
        /// coc.
        /// </summary>
        public event GetClientLastMsgCompletedEventHandler GetClientLastMsgCompleted {
            add {
                this.cnz =
                    ((GetClientLastMsgCompletedEventHandler)(System.Delegate.Combine(this.cnz, value)));
            }
            remove {
                this.cnz =
                    ((GetClientLastMsgCompletedEventHandler)(System.Delegate.Remove(this.cnz, value)));
            }
        }
        
        public event GetClientLastMessagesCompletedEventHandler GetClientLastMessagesCompleted {
            add {
                this.coa =
                    ((GetClientLastMessagesCompletedEventHandler)(System.Delegate.Combine(this.coa, value)));
            }
            remove {
                this.coa =
                    ((GetClientLastMessagesCompletedEventHandler)(System.Delegate.Remove(this.coa, value)));
            }
        }
        
        public event GetClientLastMsgDiffCompletedEventHandler GetClientLastMsgDiffCompleted {
            add {
                this.cob =
                    ((GetClientLastMsgDiffCompletedEventHandler)(System.Delegate.Combine(this.cob, value)));
            }
            remove {
                this.cob =
                    ((GetClientLastMsgDiffCompletedEventHandler)(System.Delegate.Remove(this.cob, value)));
            }
        }
        
        public event GetClientLastMsgByFilterCompletedEventHandler GetClientLastMsgByFilterCompleted {
            add {
                this.coc =
                    ((GetClientLastMsgByFilterCompletedEventHandler)(System.Delegate.Combine(this.coc, value)));
            }
            remove {
                this.coc =
                    ((GetClientLastMsgByFilterCompletedEventHandler)(System.Delegate.Remove(this.coc, value)));
            }
        }
        
        /// <summary>
        /// Stored in cod. The client list, client and client id completions use cod, coe and cof.
        /// </summary>
        public event GetClientListCompletedEventHandler GetClientListCompleted {
            add {
                this.cod =
                    ((GetClientListCompletedEventHandler)(System.Delegate.Combine(this.cod, value)));
            }
            remove {
                this.cod =
                    ((GetClientListCompletedEventHandler)(System.Delegate.Remove(this.cod, value)));
            }
        }
        
        public event GetClientCompletedEventHandler GetClientCompleted {
            add {
                this.coe =
                    ((GetClientCompletedEventHandler)(System.Delegate.Combine(this.coe, value)));
            }
            remove {
                this.coe =
                    ((GetClientCompletedEventHandler)(System.Delegate.Remove(this.coe, value)));
            }
        }
        
        public event GetClientIdCompletedEventHandler GetClientIdCompleted {
            add {
                this.cof =
                    ((GetClientIdCompletedEventHandler)(System.Delegate.Combine(this.cof, value)));
            }
            remove {
                this.cof =
                    ((GetClientIdCompletedEventHandler)(System.Delegate.Remove(this.cof, value)));
            }
        }
        
        /// <summary>
        /// Stored in cog. The login, logout and ping completions are kept apart in cog, coh and
        /// coi.
        /// </summary>
        public event EnterCompletedEventHandler EnterCompleted {
            add {
                this.cog =
                    ((EnterCompletedEventHandler)(System.Delegate.Combine(this.cog, value)));
            }
            remove {
                this.cog =
                    ((EnterCompletedEventHandler)(System.Delegate.Remove(this.cog, value)));
            }
        }
        
        public event EndLoginSessionCompletedEventHandler EndLoginSessionCompleted {
            add {
                this.coh =
                    ((EndLoginSessionCompletedEventHandler)(System.Delegate.Combine(this.coh, value)));
            }
            remove {
                this.coh =
                    ((EndLoginSessionCompletedEventHandler)(System.Delegate.Remove(this.coh, value)));
            }
        }
        
        public event PingCompletedEventHandler PingCompleted {
            add {
                this.coi =
                    ((PingCompletedEventHandler)(System.Delegate.Combine(this.coi, value)));
            }
            remove {
                this.coi =
                    ((PingCompletedEventHandler)(System.Delegate.Remove(this.coi, value)));
            }
        }
        
        /// <summary>
        /// Stored in coj, the handler list for ReadClientStatic completions.
        /// </summary>
        public event ReadClientStaticCompletedEventHandler ReadClientStaticCompleted {
            add {
                this.coj =
                    ((ReadClientStaticCompletedEventHandler)(System.Delegate.Combine(this.coj, value)));
            }
            remove {
                this.coj =
                    ((ReadClientStaticCompletedEventHandler)(System.Delegate.Remove(this.coj, value)));
            }
        }
        
        /// <summary>
        /// Stored in cok. The get and set geofencing events and their "2" variants each keep their
        /// own list, cok through con, so a handler is called only for the exact request it was
        /// added to.
        /// </summary>
        public event GetObjectGeofencingCompletedEventHandler GetObjectGeofencingCompleted {
            add {
                this.cok =
                    ((GetObjectGeofencingCompletedEventHandler)(System.Delegate.Combine(this.cok, value)));
            }
            remove {
                this.cok =
                    ((GetObjectGeofencingCompletedEventHandler)(System.Delegate.Remove(this.cok, value)));
            }
        }
        
        public event GetObjectGeofencing2CompletedEventHandler GetObjectGeofencing2Completed {
            add {
                this.col =
                    ((GetObjectGeofencing2CompletedEventHandler)(System.Delegate.Combine(this.col, value)));
            }
            remove {
                this.col =
                    ((GetObjectGeofencing2CompletedEventHandler)(System.Delegate.Remove(this.col, value)));
            }
        }
        
        /// <summary>
        /// Stored in com. A handler added here is called only when SetObjectGeofencing completes,
        /// not when SetObjectGeofencing2 does.
        /// </summary>
        public event SetObjectGeofencingCompletedEventHandler SetObjectGeofencingCompleted {
            add {
                this.com =
                    ((SetObjectGeofencingCompletedEventHandler)(System.Delegate.Combine(this.com, value)));
            }
            remove {
                this.com =
                    ((SetObjectGeofencingCompletedEventHandler)(System.Delegate.Remove(this.com, value)));
            }
        }
        
        public event SetObjectGeofencing2CompletedEventHandler SetObjectGeofencing2Completed {
            add {
                this.con =
                    ((SetObjectGeofencing2CompletedEventHandler)(System.Delegate.Combine(this.con, value)));
            }
            remove {
                this.con =
                    ((SetObjectGeofencing2CompletedEventHandler)(System.Delegate.Remove(this.con, value)));
            }
        }
    }
}
