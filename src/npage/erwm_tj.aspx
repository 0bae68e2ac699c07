<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.erwm_tj" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>二维码扫描统计</h2>
    <form id="SearchForm" runat="server" onsubmit="return false">
        <label>区 <select name="ssdq" data-dict="zdssdq_hand"></select></label>
        <label>单位类别 <select name="v_dwlb" data-dict="zddwlb_hand"></select></label>
        <label>单位级别 <select name="v_dwjb" data-dict="zddwjb_hand"></select></label>
        <label>设备类别 <select name="v_sblb1" data-dict="zdsblb_hand"></select></label>
        <label>二级类别 <select name="v_sblb2" data-dict="zdsblber_hand" data-parent="v_sblb1"></select></label>
        <label>医疗机构代码 <input name="jgdm" /></label>
        <label>设备 rid <input name="sbrid" /></label>
        <label>扫描时间 <input name="optdate_b" type="date" /> 至 <input name="optdate_e" type="date" /></label>
        <button type="button" onclick="count(this.form)">统计</button>
    </form>
    <p class="msg" id="result"></p>
    <script>
        function count(form) {
            grid.call('erwmsearch_hand', grid.fields(form, { mode: 'count', ssdq: '' }), function (data) {
                document.getElementById('result').textContent = data.msg;
            });
        }
    </script>
</asp:Content>
