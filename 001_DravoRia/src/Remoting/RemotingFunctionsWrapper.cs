using DravoRia.Properties;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using static DravoRia.Remoting.Utils;
using static DravoRia.config_control;

namespace DravoRia.Remoting
{
	internal class RemotingFunctionsWrapper
	{
		private static Dictionary<string, MethodInfo> m_funcs = new Dictionary<string, MethodInfo>();

		private static class Button
		{
			[Display(Description = @"\click a button with name")]
			public static void click(string name)
			{
				RemotingFunctions.invokeButton(name);
			}
		}

		private static class Fader
		{
			[Display(Description = @"\set a fader to a VALUE by NAME.")]
			public static void setValue(string name, int value)
			{
				RemotingFunctions.FaderSet(name, value);
			}

			[Display(Description = @"\add a VALUE realtive to current Fader Value by NAME.")]
			public static void setRelative(string name, int value)
			{
				RemotingFunctions.FaderSetRelativ(name, value);
			}

			[Display(Description = @"\get the Current FaderValue by NAME.")]
			public static decimal getValue(string name)
			{
				return RemotingFunctions.FaderGetValue(name);
			}
		}

		private static class ComboBox
		{
			[Display(Description = @"\ set a combobox text by name")]
			public static void setText(string name, string value)
			{
				RemotingFunctions.invokeCombobox(name, value);
			}

			[Display(Description = @"\ get a combobox text by name")]
			public static string getText(string name)
			{
				return RemotingFunctions.getComboboxText(name);
			}

			[Display(Description = @"\ set a combobox index by name")]
			public static void setIndex(string name, int index)
			{
				RemotingFunctions.invokeCombobox(name, index);
			}

			[Display(Description = @"\ get a combobox index by name")]
			public static int getIndex(string name)
			{
				return RemotingFunctions.getComboboxIndex(name);
			}
		}

		private static class Checkbox
		{
			[Display(Description = @"\ set a checkbox by name")]
			public static void set(string name, bool value)
			{
				RemotingFunctions.invokeCheckbox(name, value);
			}

			[Display(Description = @"\ get a checkbox by name")]
			public static bool get(string name)
			{
				return RemotingFunctions.getCheckbox(name);
			}
		}

		private static class Numeric
		{
			[Display(Description = @"\set a Numeric to a VALUE by NAME.")]
			public static void setValue(string name, int value)
			{
				RemotingFunctions.NumericSet(name, value);
			}

			[Display(Description = @"\add a VALUE realtive to current Numeric Value by NAME.")]
			public static void setRelative(string name, int value)
			{
				RemotingFunctions.NumericSetRelativ(name, value);
			}

			[Display(Description = @"\get the Current NumericValue by NAME.")]
			public static decimal getValue(string name)
			{
				return RemotingFunctions.NumericGetValue(name);
			}
		}

		private static class Playlist
		{
			[Display(Description = @"\get playlist names")]
			public static JArray getPlaylists()
			{
				return RemotingFunctions.getPlaylistNames();
			}

			[Display(Description = @"\get all playlist pages with entrys")]
			public static JArray getDescriptions()
			{
				return RemotingFunctions.getPlaylistsDescription();
			}

			[Display(Description = @"\get playlist pages with entrys from name")]
			public static JArray getDescription(string name)
			{
				return RemotingFunctions.getPlaylistDescription(name);
			}

			[Display(Description = @"\get playlist entrys")]
			public static JArray getEntrys(string name)
			{
				return RemotingFunctions.getPlaylistEntrys(name);
			}

			[Display(Description = @"\get playlist entrys by row")]
			public static JObject getEntrysRow(string name, int row)
			{
				return RemotingFunctions.getPlaylistEntrysRow(name, row - 1);
			}
		}

		private static class Player
		{
			[Display(Description = @"\get current playlist time")]
			public static JObject getTime()
			{
				return RemotingFunctions.getCurrentPlaylistTime();
			}

			[Display(Description = @"\get current playlist position")]
			public static int getPosition()
			{
				return RemotingFunctions.getCurrentPlaylistPosition();
			}

			[Display(Description = @"\get current playlist entrys")]
			public static JObject getEntrys()
			{
				return RemotingFunctions.getPlaylistEntrysRow(RemotingFunctions.getCurrentPlaylistName(), RemotingFunctions.getCurrentPlaylistPosition());
			}

			[Display(Description = @"\get current playlist name")]
			public static string getPlaylistName()
			{
				return RemotingFunctions.getCurrentPlaylistName();
			}

			[Display(Description = @"\click player next button")]
			public static void next()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.NEXT);
			}

			[Display(Description = @"\click player prev button")]
			public static void previous()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.PREV);
			}

			[Display(Description = @"\click player pause button")]
			public static void pause()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.PAUSE);
			}

			[Display(Description = @"\click player take button")]
			public static void take()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.TAKE);
			}

			[Display(Description = @"\click player loop button")]
			public static void loop()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.LOOP);
			}

			[Display(Description = @"\click player stop button")]
			public static void stop()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.STOP);
			}

			[Display(Description = @"\click player jump button")]
			public static void jump()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.JUMP);
			}

			[Display(Description = @"\click player opacity fade to full button")]
			public static void opacityFull()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.OPACITYFULL);
			}

			[Display(Description = @"\click player opacity fade to black button")]
			public static void opacityBlack()
			{
				RemotingFunctions.PlayerButtons(PlayerButtons.OPACITYBLACK);
			}
		}

		private static class Event
		{
			[Display(Description = @"\ get Event Time")]
			public static JObject getTime()
			{
				return RemotingFunctions.getCurrentEventTime();
			}

			[Display(Description = @"\ call a eventbutton or a playlist as event")]
			public static void apply(string name)
			{
				RemotingFunctions.invokeEvent(eventControlBtn.eventType.normal, name);
			}

			[Display(Description = @"\ call a playlist as eventContinue")]
			public static void applyContinue(string name)
			{
				RemotingFunctions.invokeEvent(eventControlBtn.eventType.continues, name);
			}

			[Display(Description = @"\ call a playlist as eventOverlay")]
			public static void applyOverlay(string name)
			{
				RemotingFunctions.invokeEvent(eventControlBtn.eventType.overaly, name);
			}

			[Display(Description = @"\ call a playlist as shortCut")]
			public static void applyShortcut(string name)
			{
				RemotingFunctions.invokeEvent(eventControlBtn.eventType.shortcut, name);
			}
		}

		private static class Client
		{
			[Display(Description = @"\ get Client state")]
			public static string getClientState(string name)
			{
				return RemotingFunctions.getClientState(name);
			}
		}

		private class Timer
		{
			[Display(Description = @"\ set the timer by index to a time")]
			public static void set(int index, string value)
			{
				RemotingFunctions.invokeCustomTimer(index, TimerOperation.SET, value);
			}

			[Display(Description = @"\ pause the timer by index")]
			public static void pause(int index)
			{
				RemotingFunctions.invokeCustomTimer(index, TimerOperation.PAUSE);
			}

			[Display(Description = @"\ play the timer by index")]
			public static void play(int index)
			{
				RemotingFunctions.invokeCustomTimer(index, TimerOperation.PLAY);
			}

			[Display(Description = @"\ reset the timer by index")]
			public static void reset(int index)
			{
				RemotingFunctions.invokeCustomTimer(index, TimerOperation.RESET);
			}
		}

		private class Web
		{
			[Display(Description = @"\ execute javascript command")]
			public static void processMessage(int slot, string functionName, JArray parameter)
			{
				RemotingFunctions.invokeProcessMessage(slot, functionName, parameter);
			}
		}

		[Display(Description = @"\LAGACY\ click a button with name")]
		private static void BUTTON(string name)
		{
			Button.click(name);
		}

		[Display(Description = @"\LAGACY\set a fader with NAME to a VALUE. VALUE can be number or ++VALUE to add, --VALUE to subtract")]
		private static void TB(string name, string value)
		{
			if (value.Contains("++"))
			{
				value = value.Replace("++", "");

				if (int.TryParse(value, out int valueInt))
				{
					Fader.setRelative(name, valueInt);
				}
			}
			else if (value.Contains("--"))
			{
				value = value.Replace("--", "");

				if (int.TryParse(value, out int valueInt))
				{
					Fader.setRelative(name, -valueInt);
				}
			}
			else
			{
				if (int.TryParse(value, out int valueInt))
				{
					Fader.setValue(name, valueInt);
				}
			}
		}

		[Display(Description = @"\LAGACY\ set a combobox value by name")]
		private static void CB(string name, string value)
		{
			ComboBox.setText(name, value);
		}

		[Display(Description = @"\LAGACY\ set a checkbox by name")]
		private static void checkbox(string name, string value)
		{
			if(bool.TryParse(value, out bool valueBool))
			{
                Checkbox.set(name, valueBool);
			}
        }

		[Display(Description = @"\LAGACY\set a numeric with NAME to a VALUE. VALUE can be number or ++VALUE to add, --VALUE to subtract")]
		private static void numeric(string name, string value)
		{
			if (value.Contains("++"))
			{
				value = value.Replace("++", "");

				if (int.TryParse(value, out int valueInt))
				{
					Numeric.setRelative(name, valueInt);
				}
			}
			else if (value.Contains("--"))
			{
				value = value.Replace("--", "");

				if (int.TryParse(value, out int valueInt))
				{
					Numeric.setRelative(name, -valueInt);
				}
			}
			else
			{
				if (int.TryParse(value, out int valueInt))
				{
					Numeric.setValue(name, valueInt);
				}
			}
		}

		[Display(Description = @"\LAGACY\ change a playlist control by playlist name and control name. Types are: numeric")]
		private static void playlist(string type, string namePlaylist, string nameControl, string value)
		{
			RemotingFunctions.invokePlaylistControl(getRemotingPlaylistType(type), namePlaylist, nameControl, value, RemotingType.NONE);
		}

        [Display(Description = @"\LAGACY\ call a eventbutton or a playlist as event by type. Types are: event,eventContinue,eventOverlay,eventShortcut")]
        private static void EVENT(string type, string name)
		{
			RemotingFunctions.invokeEvent(type, name);
		}

        [Display(Description = @"\LAGACY\ write a text to the logfile")]
        private static void log(string text)
        {
            RemotingFunctions.invokeLog(text);
        }

		[Display(Description = @"\LAGACY\ start/stop/reset/pause custom timers")]
		private static void customTimer(string index, string operation, string value)
		{
			RemotingFunctions.invokeCustomTimer(index, operation, value);
		}

		public static void initFunctions()
		{
			Type type = typeof(RemotingFunctionsWrapper);
			Type[] nestedTypes = type.GetNestedTypes(BindingFlags.Static | BindingFlags.NonPublic);

			foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
			{
				m_funcs.Add(method.Name.ToLower(), method);
			}

			foreach (Type nestedType in nestedTypes)
			{
				foreach (MethodInfo method in nestedType.GetMethods(BindingFlags.Static | BindingFlags.Public))
				{
					m_funcs.Add(nestedType.Name + "." + method.Name, method);
				}
			}
		}

		public static bool functionExisit(string name, out MethodInfo method)
		{
			if (m_funcs.TryGetValue(name, out method))
			{
				return true;
			}

			method = null;
			return false;
		}

		public static string getTcpDocumentation()
		{
			string documentation = "";

			foreach (var method in m_funcs)
			{
				var attributes = method.Value.CustomAttributes.FirstOrDefault();

				if (attributes != null)
				{
					documentation += (attributes.NamedArguments[0].TypedValue) + "\r\n";
				}
				else
				{
					documentation += "\r\n";
				}

				documentation += method.Key + "(";

				int i = 0;

				foreach(var parameter in method.Value.GetParameters())
				{
					if(i > 0)
					{
						documentation += ", ";
					}
					documentation += parameter.ParameterType.Name.ToLower() + " " + parameter.Name;

					++i;
				}

				documentation += ")\r\n";

				documentation += "Example:\r\n";

				documentation += "OSC => /osc/" + method.Key.Replace(".", "/");

				foreach(var parameter in method.Value.GetParameters())
				{
					documentation += "/" + parameter.Name;
				}

				documentation += "\r\n";

				documentation += "TCP => {\"jsonrpc\":\"2.0\", \"id\":1, \"method\":\""+ method.Key +"\", \"params\":[";

				bool useDelimiter = false;

				foreach (var parameter in method.Value.GetParameters())
				{
					if(useDelimiter)
					{
						documentation += ", ";
					}

                    if (parameter.ParameterType == typeof(string))
					{
						documentation += "\"" + parameter.Name.ToUpper() + "\"";
					}
					else if (parameter.ParameterType == typeof(int))
					{
						documentation += "0";
					}
					else if (parameter.ParameterType == typeof(bool))
					{
						documentation += "true";
					}
                    else if (parameter.ParameterType == typeof(JObject))
                    {
                        documentation += "{}";
                    }
                    else if (parameter.ParameterType == typeof(JArray))
                    {
                        documentation += "[]";
                    }

                    useDelimiter = true;
				}

				documentation += "]}\r\n";

                documentation += "Response <= {\"jsonrpc\":\"2.0\", \"id\":1, \"result\":";

				if (method.Value.ReturnType == typeof(string))
				{
					documentation += "\"Response\"";
				}
				else if (method.Value.ReturnType == typeof(int) || method.Value.ReturnType == typeof(Int16) || method.Value.ReturnType == typeof(Int32) || method.Value.ReturnType == typeof(Int64))
				{
					documentation += "0";
				}
				else if (method.Value.ReturnType == typeof(void))
				{
					documentation += "0";
				}
				else if (method.Value.ReturnType == typeof(bool))
				{
					documentation += "true";
				}
				else if (method.Value.ReturnType == typeof(decimal))
				{
					documentation += "0";
				}
				else if (method.Value.ReturnType == typeof(double))
				{
					documentation += "0.0";
				}
				else if (method.Value.ReturnType == typeof(JObject))
				{
					documentation += "{}";
				}
				else if (method.Value.ReturnType == typeof(JArray))
				{
					documentation += "[]";
				}
				else
				{
					documentation += "0";
				}

				documentation += "}\r\n\r\n";
			}

			return documentation;
		}
	}
}
