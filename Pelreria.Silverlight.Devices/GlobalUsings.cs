// ListProvider names the common library's Localization namespace by its last part.
global using Localization = Pelreria.Silverlight.Common.Localization;
