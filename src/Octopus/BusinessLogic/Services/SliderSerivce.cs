/*
 * Reads and replaces one slider's images through the remote API. GetAllSliderImages sends a GET
 * and UpdateSliderImages sends a PUT with the serialized image list, both to the same
 * api/v2/slider route, and both deserialize the reply as a SliderModel. Each call first refills
 * the shared _configSettings field with the token row.
 */
using static ClsFenmevik;
using Newtonsoft.Json;
using Octopus.BusinessLogic.BusinessLogicGlobal;
using Octopus.BusinessLogic.Interfaces;
using Octopus.BusinessLogic.Requests.Slider;
using Octopus.Models.Slider;
using RestSharp;

namespace Octopus.BusinessLogic.Services
{
    public class SliderSerivce : ISlider
    {
        ClsConfig_settings _configSettings; 
        public SliderModel GetAllSliderImages(int sliderId)
        {

            _configSettings = null;
            ClsFenmevik.ClsConfig_settings.Functions.GetRecord(string.Format(" ctsett_id={0}", CGlobal.APIConfigs.Token.GetHashCode()), out _configSettings);
            string token = _configSettings.ctsett_description;
            string route = $"api/v2/slider/{sliderId}";
            // The GET carries an empty body.
            string content = HttpRequestGlobal.SendRestPostRequest(route, token, Method.GET ,"");
            return JsonConvert.DeserializeObject<SliderModel>(content);
        }

        public SliderModel UpdateSliderImages(int sliderId , SliderUpdateRequest sliderUpdateRequest)
        {
            _configSettings = null;
            ClsFenmevik.ClsConfig_settings.Functions.GetRecord(string.Format(" ctsett_id={0}", CGlobal.APIConfigs.Token.GetHashCode()), out _configSettings);
            string token = _configSettings.ctsett_description;
            string route = $"api/v2/slider/{sliderId}";
            // Null properties are left out, so a request whose sliderImages is null goes as an
            // empty JSON object.
            string jsondata = JsonConvert.SerializeObject(sliderUpdateRequest, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });

            string content = HttpRequestGlobal.SendRestPostRequest(route, token, Method.PUT, jsondata);

            return JsonConvert.DeserializeObject<SliderModel>(content);
        }



    }
}
