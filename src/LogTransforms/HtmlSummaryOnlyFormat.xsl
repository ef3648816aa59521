<?xml version="1.0" encoding="utf-8"?>
<!-- The summary page shown in the window: the log's date and its counts of errors, warnings and messages. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no"/>
  <xsl:param name="date"/>

  <xsl:template match="/">
    <html>
      <head>
        <meta http-equiv="X-UA-Compatible" content="IE=edge"/>
        <title>Summary</title>
      </head>
      <body style="font-family: Segoe UI, Arial, sans-serif; font-size: 10pt">
        <h3><xsl:value-of select="$date"/></h3>
        <table>
          <tr><td>Errors</td><td><xsl:value-of select="count(//error[@type != 'exception'])"/></td></tr>
          <tr><td>Warnings</td><td><xsl:value-of select="count(//warning)"/></td></tr>
          <tr><td>Messages</td><td><xsl:value-of select="count(//info)"/></td></tr>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
